/*
 * Tests the program's install job. One test checks the fixture's "Belrator" database; the other
 * runs the full lifecycle on a throwaway database "Fresh". That lifecycle is: detect it as
 * missing, create it, install the program's tables and settings, install again, add the ZT table,
 * then drop it. The second test moves the connection setting and restores it in a finally block.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using KCUtil;
using Xunit;

/// <summary>
/// Job C1: database install and creation.
/// </summary>
[Collection("database")]
public class InstallTests
{
    private readonly DatabaseFixture db;

    public InstallTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Reads one Install setting from Belrator_SysData and fails the test unless exactly one row
    /// exists for it.
    /// </summary>
    private static string SysData(string TypeName)
    {
        DataTable table = util.GetResultBySql("select TypeValues from Belrator_SysData where TypeClass='Install' and TypeName=@TypeName",
            new SqlParameter("@TypeName", TypeName)).Tables[0];
        Assert.Single(table.Rows);
        return (string)table.Rows[0]["TypeValues"];
    }

    [Fact]
    public void InstalledDatabaseHoldsTheProgramsTables()
    {
        IxmeRio.Install install = new IxmeRio.Install();
        Assert.True(install.IsOpen());
        // IsNew is false because the fixture has already created "Belrator".
        Assert.False(install.IsNew());
        Assert.True(install.GetTableInstall());
        var tables = install.GetTable().Rows.Cast<DataRow>().Select(row => (string)row["name"]).ToList();
        Assert.Contains("BTypeVisit", tables);
        Assert.Contains("Belrator_SysData", tables);
        Assert.Equal("Belrator", SysData("SqlDbs"));
    }

    [Fact]
    public void NewDatabaseIsCreatedInstalledAndDropped()
    {
        IxmeRio.Install install = new IxmeRio.Install();
        // "Fresh" does not exist yet, so IsNew is true until CreateDB runs.
        db.Use("Fresh");
        try
        {
            Assert.True(install.IsNew());
            Assert.True(install.CreateDB());
            Assert.False(install.IsNew());
            // The empty database lacks the program's tables, so GetTableInstall reports false.
            Assert.False(install.GetTableInstall());

            Assert.True(install.BelratorSysdataWork("Fresh", "专业版", "v1", "e1", true));
            Assert.True(install.GetTableInstall());
            // Belrator_ZTInfo appears only after CreateZt, not after the plain install.
            Assert.DoesNotContain(install.GetTable().Rows.Cast<DataRow>(), row => (string)row["name"] == "Belrator_ZTInfo");
            Assert.Equal("专业版", SysData("EditionName"));
            Assert.Equal("1", SysData("CopyRightShow"));

            // a second run over an installed database keeps one row a setting
            Assert.True(install.BelratorSysdataWork("Fresh", "标准版", "v2", "e2", false));
            // The second run's edition and version replace the first run's values in place.
            Assert.Equal("标准版", SysData("EditionName"));
            Assert.Equal("v2", SysData("SerVer"));

            Assert.True(install.CreateZt());
            Assert.Contains(install.GetTable().Rows.Cast<DataRow>(), row => (string)row["name"] == "Belrator_ZTInfo");

            // Drops "Fresh", after which IsNew is true again.
            install.DeletedB();
            Assert.True(install.IsNew());
        }
        finally
        {
            db.Use("Belrator");
        }
    }
}
