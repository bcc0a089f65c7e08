/*
 * Covers console settings: account sets through SetIntercalate, server edition and login users
 * through Install, client PC records and connection settings, and system restore with its licence
 * records. The tests that write run their work inside db.On with a name of their own. Scalar and
 * the Column helper give no database name, so they read from whatever util is connected to at that
 * moment. Each test's assertions are ordered so that one reads the state left by the calls before
 * it.
 */
using System;
using System.Data;
using System.Linq;
using IxmeRio;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C2 (account sets), C3 (server edition and login users), C8 (client PC settings) and C19
/// (system restore), each on a database of its own.
/// </summary>
[Collection("database")]
public class ConsoleSettingsTests
{
    private readonly DatabaseFixture db;

    public ConsoleSettingsTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Returns the first column of the first row as text; an empty result makes Rows[0] throw.
    /// </summary>
    private static string Scalar(string sql)
    {
        return Convert.ToString(util.GetResultBySql(sql).Tables[0].Rows[0][0]);
    }

    [Fact]
    public void AccountSetsAreAddedCheckedUpdatedAndDeleted()
    {
        db.On("Accounts", () =>
        {
            // The account-set table is created before any set is added.
            new Install().CreateZt();
            SetIntercalate set = new SetIntercalate();
            Assert.True(set.AddZTinfo("001", "总部", "1", "标准版", "标准版", "ZtData"));
            // A second set with code 001 is refused even with a different name and database.
            Assert.False(set.AddZTinfo("001", "重复", "1", "标准版", "标准版", "Other"));
            Assert.True(set.AddZTinfo("002", "分店", "2", "行业版", "行业版", "ZtShop"));
            Assert.True(set.GetezistList("001"));
            Assert.False(set.GetezistList("999"));
            // UifZTinfo checks by name, so only the name actually stored is found.
            Assert.True(set.UifZTinfo("总部"));
            Assert.False(set.UifZTinfo("重复"));

            Assert.True(set.UpdateZTinfo("001", "总店", "2", "行业版", "行业版", "ZtData"));
            // Updating an unknown code reports false and changes nothing.
            Assert.False(set.UpdateZTinfo("999", "无", "1", "标准版", "标准版", "None"));
            Assert.Equal("总店", Column(set.GetezistSql("001"), "ZTName"));
            Assert.Empty(set.GetezistSql("999").Rows);
            Assert.Equal("001", Column(set.GetdatabseSql("ZtData"), "ZTCode"));
            // Column returns a column's values joined by commas; after the update both sets carry
            // the second edition.
            Assert.Equal("001,002", Column(set.GetListData("EditionName='行业版'"), "ZTCode"));
            Assert.Equal("行业版", Column(set.GetTypeListData(""), "EditionName"));

            Assert.True(set.DELZTinfo("001"));
            // A second delete of the same code finds nothing and reports false.
            Assert.False(set.DELZTinfo("001"));
            Assert.Equal("002", Column(set.GetList(), "ZTCode"));

            // By these assertions the list excludes the database named in the call and master.
            string databases = Column(set.sysdatabases("Accounts"), "name");
            Assert.Contains("Belrator", databases.Split(','));
            Assert.DoesNotContain("Accounts", databases.Split(','));
            Assert.DoesNotContain("master", databases.Split(','));
            Assert.True(set.UpdateBelrator_Servers("ZtShop"));
            // The chosen database name is stored as the SqlDbs value in Belrator_SysData.
            Assert.Equal("ZtShop", Scalar("select TypeValues from Belrator_SysData where TypeName='SqlDbs'"));
        });
    }

    [Fact]
    public void ServerEditionAndLoginUsersAreRead()
    {
        Install install = new Install();
        Assert.Equal("SQLite stand-in", Column(install.GetSqlProcedure_SerEdition(), "SerEdition"));
        // Install and SetIntercalate both return login users as PubReturnExTable, and with either
        // edition argument the same two users come back.
        foreach (PubReturnExTable users in new[] { install.GetLoginUserSqlStr("标准版"), new SetIntercalate().GetLoginUserSqlStr("行业版") })
        {
            Assert.True(users.Success);
            Assert.Equal("E001,E002", Column(users.InfoData, "UserCode"));
        }
    }

    [Fact]
    public void ClientPcRecordAndConnectionSettingsAreSavedAndRead()
    {
        db.On("PcInfo", () =>
        {
            Belrator_UserPCInfo info = new Belrator_UserPCInfo();
            Assert.True(info.savedata("PC1", "公司", "001", "110000", "王一", "138", "127.0.0.1", "8080", "", "http://wx"));
            Assert.True(info.updata("PC1", "公司", "001", "110000", "王一", "139", "127.0.0.1", "9090", "", "http://wx"));
            // Updating an unknown SysID reports false.
            Assert.False(info.updata("PC9", "", "", "", "", "", "", "", "", ""));
            DataTable row = info.getdatatable("SysID='PC1'");
            // The update's mobile and port replaced the values first saved.
            Assert.Equal("139/9090", Column(row, "Mobile") + "/" + Column(row, "PCPort"));
            Assert.Equal("PC1", Column(info.GetRegisterID(), "SysID"));

            Belrator_PcSet set = new Belrator_PcSet();
            Assert.True(set.InsertData("main", "127.0.0.1", "14330"));
            // Inserting under an existing name replaces that entry, so main keeps only the later
            // address; GetData returns backup before main.
            Assert.True(set.InsertData("main", "127.0.0.2", "14331"));
            Assert.True(set.InsertData("backup", "127.0.0.3", "1433"));
            DataTable settings = set.GetData();
            Assert.Equal("backup,main", Column(settings, "name"));
            Assert.Equal("127.0.0.3,127.0.0.2", Column(settings, "ipadd"));
        });
    }

    [Fact]
    public void RestoreBringsSettingsBackAndRestoreAllEmptiesTheData()
    {
        db.On("Restore", () =>
        {
            // The count after install is kept so that both restores can be checked against it.
            string installed = Scalar("select count(*) from Belrator_SysData");
            util.FastSql("insert into Belrator_SysData(TypeClass,TypeName,TypeValues) values ('Option','PageRows','50')");
            util.FastSql("insert into Belrator_UserLimit(Num,LimitValue) values ('1','0')");
            util.FastSql("insert into BTypeVisit(BTypeCode) values ('C001')");
            Belrator_Data licence = new Belrator_Data();
            Assert.True(new Belrator_DelarsRegister().Update(new Model.Belrator_DealersRegister { FirstStartTime = "2026-12-01", RegisterEndTime = "2026-12-31", Type = "试用版" }));
            Assert.True(licence.insertinfo("PC1", "U1"));
            Assert.True(licence.insertuser("G1", "E001", "业务员一", "IMEI1"));
            Belrator_SystemRestore restore = new Belrator_SystemRestore();

            // The plain restore drops the added option row and sets the limit value back to 1, but
            // leaves BTypeVisit alone.
            Assert.True(restore.wlgjSystemRestore());
            Assert.Equal(installed, Scalar("select count(*) from Belrator_SysData"));
            Assert.Equal("1", Scalar("select LimitValue from Belrator_UserLimit"));
            Assert.Equal("1", Scalar("select count(*) from BTypeVisit"));

            util.FastSql("update Belrator_UserLimit set LimitValue='0'");
            // With true the restore also empties BTypeVisit, and it again resets the limit and the
            // option rows.
            Assert.True(restore.WlgjSystemRestore(true));
            Assert.Equal("0", Scalar("select count(*) from BTypeVisit"));
            // the licence record, its PCs and its phones stay
            Assert.True(licence.IfRegister());
            Assert.Equal("PC1/IMEI1", Column(licence.GetMacAddress(), "PCID") + "/" + Column(licence.GetUserRegisterInfo(), "IMEI"));
            Assert.Equal("1", Scalar("select LimitValue from Belrator_UserLimit"));
            Assert.Equal(installed, Scalar("select count(*) from Belrator_SysData"));
        });
    }
}
