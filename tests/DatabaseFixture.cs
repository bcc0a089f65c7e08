using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using KCUtil;
using Maticsoft.DBUtility;
using Xunit;

/// <summary>
/// Starts the SQL Server stand-in on a free 127.0.0.1 port with a temporary data folder, points
/// the setting at it, installs the database "Belrator" through IxmeRio.Install and loads the
/// accounting stand-in into it; stops the stand-in at the end.
/// </summary>
public sealed class DatabaseFixture : IDisposable
{
    public static readonly string Root = FindRoot();
    private readonly Process server;
    private readonly string data = Path.Combine(Path.GetTempPath(), "belrator-" + Guid.NewGuid().ToString("N"));

    public DatabaseFixture()
    {
        Directory.CreateDirectory(data);
        server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "sqlserver", "server.py") + "\" --port 0 --data \"" + data + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        string line = server.StandardOutput.ReadLine() ?? "";
        Server = "Data Source=127.0.0.1," + line.Replace("PORT", "").Trim() + ";User ID=sa;Password=x;Encrypt=false";
        CreateDatabase("Belrator");
    }

    public string Server { get; }

    /// <summary>
    /// Points the setting at the database Name.
    /// </summary>
    public void Use(string Name)
    {
        PubConstant.ConnectionString = Server + ";Initial Catalog=" + Name;
    }

    /// <summary>
    /// Creates and installs a database through the program's install job and loads the
    /// accounting stand-in's schema and sample data; the setting is left on "Belrator".
    /// </summary>
    public string CreateDatabase(string Name)
    {
        Use(Name);
        IxmeRio.Install install = new IxmeRio.Install();
        install.CreateDB();
        install.BelratorSysdataWork(Name, "标准版", "stand-in", "stand-in", false);
        foreach (string file in new[] { "schema.sql", "sample.sql" })
        {
            foreach (string batch in Regex.Split(File.ReadAllText(Path.Combine(Root, "stubs", "erp", file)), @"^\s*GO\s*$", RegexOptions.Multiline))
            {
                util.FastSql(batch);
            }
        }
        Use("Belrator");
        return Name;
    }

    /// <summary>
    /// Creates and installs the database Name, runs the statements rows and then work with the
    /// setting on it, and puts the setting back on "Belrator".
    /// </summary>
    public void On(string Name, Action work, params string[] rows)
    {
        CreateDatabase(Name);
        Use(Name);
        try
        {
            foreach (string sql in rows)
            {
                util.FastSql(sql);
            }
            work();
        }
        finally
        {
            Use("Belrator");
        }
    }

    /// <summary>
    /// The values of one column, joined by commas.
    /// </summary>
    public static string Column(DataTable table, string name)
    {
        return string.Join(",", table.Rows.Cast<DataRow>().Select(row => Convert.ToString(row[name])));
    }

    public void Dispose()
    {
        SqlConnection.ClearAllPools();
        server.Kill();
        server.WaitForExit();
        Directory.Delete(data, true);
    }

    private static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Belrator.sln")))
        {
            dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
        }
        return dir;
    }
}

[CollectionDefinition("database")]
public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
{
}
