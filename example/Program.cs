/*
 * Drops any existing database and rebuilds it through the program's installer. It then runs
 * schema.sql and sample.sql from the folder given as the first argument, batch by batch, and lists
 * the installed tables. Finally it records one visit plan for employee E001 through
 * Belrator_CustomerDal and prints two of GetWeiBTypeVisitList's lists under their headings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using BLL.Interface;
using KCUtil;
using Model.JsonClass;

/// <summary>
/// Installs the configured database through the program (job C1), loads the accounting
/// stand-in's tables from stubs/erp (the folder is the first argument), records a customer visit
/// and reads the visit lists back (job P9).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        IxmeRio.Install install = new IxmeRio.Install();
        // DeletedB runs only when IsNew is false; CreateDB follows in either case.
        if (!install.IsNew())
        {
            install.DeletedB();
        }
        install.CreateDB();
        install.BelratorSysdataWork(install.GetDataDeal(), "标准版", "", "", false);
        foreach (string file in new[] { "schema.sql", "sample.sql" })
        {
            // GO is a batch separator for client tools, not SQL, so the files are split at lines
            // holding only GO. Multiline makes ^ and $ match at each line. With no argument,
            // args[0] throws.
            foreach (string batch in Regex.Split(File.ReadAllText(Path.Combine(args[0], file)), @"^\s*GO\s*$", RegexOptions.Multiline))
            {
                util.FastSql(batch);
            }
        }
        Console.WriteLine("Installed: " + install.GetTableInstall());
        foreach (DataRow row in install.GetTable().Rows)
        {
            Console.WriteLine("  table " + row["name"]);
        }

        string DbName = install.GetDataDeal();
        Belrator_CustomerDal visits = new Belrator_CustomerDal();
        visits.AddBTypeVisit(DbName, "标准版", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"),
            DateTime.Today.ToString("yyyy-MM-dd"), "BV001", "E001", "业务员一",
            new List<AddBTypeVisitLisit> { new AddBTypeVisitLisit { Num = "0", KeHuID = "C001", desc = "送货拜访", LodeId = "1", ifup = "0" } });
        string since = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
        // Each entry holds the list type, its date (empty for type "0") and the printed heading.
        foreach (var type in new[] { new[] { "4", since, "E001 visited since " + since }, new[] { "0", "", "E001 not visited today" } })
        {
            Console.WriteLine(type[2] + ":");
            foreach (Belrator_CustomerDal.weibaiang customer in visits.GetWeiBTypeVisitList(DbName, "标准版", "E001", type[0], type[1], "0"))
            {
                Console.WriteLine("  " + customer.BTypeCode + " " + customer.BTypeName + " " + customer.Comment);
            }
        }
    }
}
