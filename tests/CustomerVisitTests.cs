using System;
using System.Collections.Generic;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Model.JsonClass;
using Xunit;

/// <summary>
/// Job P9: customer visit list and recording visits.
/// </summary>
[Collection("database")]
public class CustomerVisitTests
{
    private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
    private static readonly string Yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
    private static readonly string ThreeDaysAgo = DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd");
    private readonly DatabaseFixture db;
    private readonly Belrator_CustomerDal bll = new Belrator_CustomerDal();

    public CustomerVisitTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// E001 visits C001 (planned as VisitPlan row 1) from two days ago to yesterday; the C002 line
    /// was uploaded already and is skipped.
    /// </summary>
    private string RecordVisit(string Name)
    {
        string DbName = db.CreateDatabase(Name);
        ManyDbUtil.FastSql(DbName, "insert into VisitPlan(status) values (0)");
        bll.AddBTypeVisit(DbName, "标准版", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), Yesterday, Today, "BV001", "E001", "业务员一",
            new List<AddBTypeVisitLisit>
            {
                new AddBTypeVisitLisit { Num = "1", KeHuID = "C001", desc = "first", LodeId = "3", ifup = "0" },
                new AddBTypeVisitLisit { Num = "2", KeHuID = "C002", desc = "skip", LodeId = "0", ifup = "1" }
            });
        return DbName;
    }

    private string Codes(string DbName, string LoginID, string ConditionType, string Condition, string CountNub = "0")
    {
        return string.Join(",", bll.GetWeiBTypeVisitList(DbName, "标准版", LoginID, ConditionType, Condition, CountNub).Select(v => v.BTypeCode));
    }

    [Fact]
    public void RecordedVisitIsFoundByTheUsersOwnList()
    {
        string DbName = RecordVisit("Visit1");
        var own = bll.GetWeiBTypeVisitList(DbName, "标准版", "E001", "4", ThreeDaysAgo, "0");
        Assert.Equal("C001", Assert.Single(own).BTypeCode);
        Assert.Equal("first", own[0].Comment);
        Assert.Equal("3", own[0].LodeId);
        Assert.Equal("", Codes(DbName, "E002", "4", ThreeDaysAgo));
        Assert.Equal(1, Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, "select status from VisitPlan where Num=1").Tables[0].Rows[0][0]));
    }

    [Fact]
    public void EachConditionTypeSelectsItsCustomers()
    {
        string DbName = RecordVisit("Visit2");
        bll.AddBTypeVisit(DbName, "标准版", Today, Today, Today, "BV002", "E001", "业务员一",
            new List<AddBTypeVisitLisit> { new AddBTypeVisitLisit { Num = "2", KeHuID = "C002", desc = "today", LodeId = "0", ifup = "0" } });
        // 0: named customers the user has not visited today (C001 was yesterday), a page at a time
        Assert.Equal("C001,C003", Codes(DbName, "E001", "0", ""));
        Assert.Equal("C001,C002,C003", Codes(DbName, "E002", "0", ""));
        Assert.Equal("C002,C003", Codes(DbName, "E002", "0", "", "1"));
        // 1: by customer class; 2: by customer code
        Assert.Equal("C001,C003", Codes(DbName, "E001", "1", "A"));
        Assert.Equal("", Codes(DbName, "E001", "2", "C002"));
        // 3: every user's visits that ended after the date and before today
        Assert.Equal("C001", Codes(DbName, "E002", "3", ThreeDaysAgo));
        Assert.Equal("", Codes(DbName, "E002", "3", Yesterday));
        // 5: customers nobody has visited today
        Assert.Equal("C001,C003,C004", Codes(DbName, "E002", "5", ""));
        Assert.Null(bll.GetWeiBTypeVisitList(DbName, "标准版", "E002", "9", "", "0"));
    }
}
