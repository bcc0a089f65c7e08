/*
 * Tests that a visit plan made from the phone shows up as visited or not, and that it feeds the
 * visit analytics and the console's map and stop-order calls. Each test calls Planned to build its
 * own database with one employee, a two-customer plan for Day and, unless told otherwise, one
 * visit to 00001. Phone calls take the database name as an argument. The plan object's calls take
 * none, so they run inside On, which points the shared fixture at the test database and always
 * points it back afterward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Model.JsonClass;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs P9 (visit plans from the phone), P10 (staff-visit analytics) and C24 (plans and progress on
/// the console): E001 (业务员一) plans 00001 then 00002 for 2024-05-06 and visits 00001.
/// </summary>
[Collection("database")]
public class VisitPlanTests
{
    /// <summary>
    /// The single plan date; the other dates and ranges around it show which calls filter by one
    /// day and which by a range.
    /// </summary>
    private const string Day = "2024-05-06";
    private readonly DatabaseFixture db;
    /// <summary>
    /// Every phone call takes the database name explicitly, so it can run outside On.
    /// </summary>
    private readonly Belrator_EmBaiCusPlann phone = new Belrator_EmBaiCusPlann();
    /// <summary>
    /// None of this object's calls take a database name, so they only see the test database while
    /// inside On.
    /// </summary>
    private readonly IxmeRio.Belrator_EmBaiCusPlan plan = new IxmeRio.Belrator_EmBaiCusPlan();

    public VisitPlanTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Returns a new database where E001 has plan VP001 for Day: 00001 first, with LodeId 1, then
    /// 00002. With visit true, 00001 is also visited, so later checks expect 00001 visited and
    /// 00002 not.
    /// </summary>
    private string Planned(string Name, bool visit = true)
    {
        string DbName = db.CreateDatabase(Name);
        ManyDbUtil.FastSql(DbName, "insert into Belrator_User(Num,LoginId,LoginName) values ('1','E001',N'业务员一')");
        // The assertion treats an empty string from VisitPlan as success.
        Assert.Equal("", phone.VisitPlan(DbName, "标准版", "E001", "业务员一", Day, "VP001", "周一", "", new List<VisitPlan>
            {
                new VisitPlan { BTypeID = "00001", LodeId = "1" },
                new VisitPlan { BTypeID = "00002" }
            }));
        // The first test passes false so it can check the lists both before and after the visit.
        if (visit)
        {
            new Belrator_CustomerDal().AddBTypeVisit(DbName, "标准版", Day + " 09:00", Day + " 09:30", Day, "BV001", "E001", "业务员一",
                new List<AddBTypeVisitLisit> { new AddBTypeVisitLisit { Num = "1", KeHuID = "00001", desc = "", LodeId = "1", ifup = "0" } });
        }
        return DbName;
    }

    /// <summary>
    /// The finally block restores the "Belrator" database even when an assertion in work throws, so
    /// one failure does not leave later tests on this database.
    /// </summary>
    private void On(string DbName, Action work)
    {
        db.Use(DbName);
        try
        {
            work();
        }
        finally
        {
            db.Use("Belrator");
        }
    }

    [Fact]
    public void PlanFromThePhoneIsPlannedThenVisitedOrNot()
    {
        string DbName = Planned("Plan1", false);
        On(DbName, () =>
        {
            // Before any visit, both planned customers appear as planned and as not yet visited,
            // and the visited list is empty.
            Assert.Equal("00001,00002", Column(plan.GetXuBaifang("", "业务员一", Day), "BTypeID"));
            Assert.Equal("00001,00002", Column(plan.GetWeifang("", "业务员一", Day), "BTypeID"));
            Assert.Empty(plan.GetXuyifang("", "业务员一", Day).Rows);
            // This is the same visit that Planned records when visit is true.
            new Belrator_CustomerDal().AddBTypeVisit(DbName, "标准版", Day + " 09:00", Day + " 09:30", Day, "BV001", "E001", "业务员一",
                new List<AddBTypeVisitLisit> { new AddBTypeVisitLisit { Num = "1", KeHuID = "00001", desc = "", LodeId = "1", ifup = "0" } });
            // The visit moves 00001 from the unvisited list to the visited one, and 00002 stays
            // unvisited.
            Assert.Equal("00001", Column(plan.GetXuyifang("", "业务员一", Day), "BTypeID"));
            Assert.Equal("00002", Column(plan.GetWeifang("", "业务员一", Day), "BTypeID"));
            // another employee, another day: no plan
            Assert.Empty(plan.GetXuBaifang("", "业务员二", Day).Rows);
            Assert.Empty(plan.GetXuBaifang("", "业务员一", "2024-05-07").Rows);
        });
        // The status argument "1" selects visited customers, "0" selects unvisited ones and ""
        // selects both, as the month-wide count of 2 shows.
        var visited = Assert.Single(phone.JsonGetXuBaifang(DbName, "标准版", "1", "业务员一", Day, Day));
        Assert.Equal("00001/东方商行/1/E001", visited.BTypeID + "/" + visited.BTypeName + "/" + visited.ZT + "/" + visited.LodelLoginId);
        Assert.Equal("00002", Assert.Single(phone.JsonGetXuBaifang(DbName, "标准版", "0", "业务员一", Day, Day)).BTypeID);
        Assert.Equal(2, phone.JsonGetXuBaifang(DbName, "标准版", "", "业务员一", "2024-05-01", "2024-05-31").Count);
        Assert.Empty(phone.JsonGetXuBaifang(DbName, "标准版", "", "业务员二", "2024-05-01", "2024-05-31"));
    }

    [Fact]
    public void StaffVisitAnalyticsReadVisitsSalesAndCustomer()
    {
        string DbName = Planned("Plan2");
        // Of these bills, the test expects only the one behind detail row Vchcode 1 in the sale
        // report: quantity 2 at price 50, total 100.
        ManyDbUtil.FastSql(DbName, "insert into BillDetail(Vchcode,PTypeID_,Qty,Price,Total) values (1,'00001',2,50,100),(3,'00001',1,80,80)");
        ManyDbUtil.FastSql(DbName, "insert into BillIndex(VchType,Date_,Number,BTypeID_,Total,Draft) values (11,'2024-05-05','XS-003','00001',40,1)");
        ManyDbUtil.FastSql(DbName, "insert into BillDetail(Vchcode,PTypeID_,Qty,Price,Total) values (4,'00002',1,40,40)");
        // These values come back in the customer info as contact, phone, the 30 balance and,
        // through T1, the type name inserted next.
        ManyDbUtil.FastSql(DbName, "update BType set Person=N'王一',Tel='010-1',ARTotal=30,CusTypeId='T1' where BTypeID_='00001'");
        ManyDbUtil.FastSql(DbName, "insert into Belrator_CustomerSetType(TypeId_,FullName) values ('T1',N'批发')");
        // The Tel given here comes back as LinkerTel, separate from the customer's own Tel.
        Assert.Equal(1, new MyCustomerNetworkBLL().Add(DbName, new Model.MyCustomerNetwork { BillNumberID = "N1", CustomID = "00001", Person = "王一", Tel = "138" }));

        // One row per visit to the customer: 00001 was visited once by E001 on Day, and 00002 was
        // planned but never visited, so it has none.
        var day = Assert.Single(phone.GetBaiFangData(DbName, "标准版", "00001"));
        Assert.Equal(Day + "/E001/业务员一", day.Billdate + "/" + day.ETypeID + "/" + day.Efullname);
        Assert.Empty(phone.GetBaiFangData(DbName, "标准版", "00002"));

        // a sale bill counts; the return (type 6) and the draft do not
        var sale = Assert.Single(phone.GetBaiFangSaleReport(DbName, "标准版", "00001", "2024-05-01", "2024-05-31"));
        Assert.Equal("XS-001/销售单/手机A/2/100/2024-05-01", sale.Number + "/" + sale.BillTypename + "/" + sale.PfullName + "/" + decimal.Parse(sale.Qty).ToString("0")
            + "/" + decimal.Parse(sale.Total).ToString("0") + "/" + sale.Billdate);
        // A range that leaves out the counted sale gives no rows.
        Assert.Empty(phone.GetBaiFangSaleReport(DbName, "标准版", "00001", "2024-06-01", "2024-06-30"));

        var cus = Assert.Single(phone.GetBaiFangCusinfo(DbName, "标准版", "00001"));
        Assert.Equal("东方商行/批发/30/王一/010-1/138/100", cus.Bfullname + "/" + cus.Typefullname + "/" + decimal.Parse(cus.ARTotal).ToString("0") + "/" + cus.Person
            + "/" + cus.Tel + "/" + cus.LinkerTel + "/" + decimal.Parse(cus.Total).ToString("0"));

        // A second visit on a later day covers both customers, so the per-day rate has two dates
        // to report.
        new Belrator_CustomerDal().AddBTypeVisit(DbName, "标准版", "2024-05-08 10:00", "2024-05-08 10:30", "2024-05-08", "BV002", "E001", "业务员一",
            new List<AddBTypeVisitLisit>
            {
                new AddBTypeVisitLisit { Num = "0", KeHuID = "00001", LodeId = "0", ifup = "0" },
                new AddBTypeVisitLisit { Num = "0", KeHuID = "00002", LodeId = "0", ifup = "0" }
            });
        // Finish counts the customers visited per date: 1 on Day and 2 on the later date. A range
        // starting after Day drops Day, and an employee with no visits gets nothing.
        Assert.Equal(Day + ":1,2024-05-08:2", string.Join(",", phone.GetBaiFangLv(DbName, "标准版", "E001", "2024-05-01", "2024-05-31").Select(d => d.BillDate + ":" + d.Finish)));
        Assert.Equal("2024-05-08:2", string.Join(",", phone.GetBaiFangLv(DbName, "标准版", "E001", "2024-05-07", "2024-05-31").Select(d => d.BillDate + ":" + d.Finish)));
        Assert.Empty(phone.GetBaiFangLv(DbName, "标准版", "E002", "2024-05-01", "2024-05-31"));
    }

    [Fact]
    public void ConsoleFollowsThePlanOnTheMapAndMovesItsStops()
    {
        string DbName = Planned("Plan3");
        On(DbName, () =>
        {
            // a clock-in punch, then the phone's customer sign-in at 00001
            foreach (string[] sign in new[] { new[] { "08:30", "1", "公司" }, new[] { "09:05", "0", "一号路" } })
            {
                new Belrator_Signing().BelratorSigningAdd("标准版", DbName, new Model.Belrator_Signing
                {
                    EmployeeID = "E001", Time = Day + " " + sign[0], QianType = sign[1], BtypeId = "00001", Address = sign[2], longitude = "116.3", latitude = "39.9", Mileage = "12"
                });
            }
            util.FastSql("insert into Belrator_Latitude(Btypeid,Longitude,Latitude) values ('00001','116.30','39.90'),('00002','116.31','39.91')");
            // One row per planned customer, so plan VP001 appears twice. A blank employee argument
            // matches all employees within the range.
            Assert.Equal("VP001,VP001", Column(plan.GetList("业务员一", "", "2024-05-01", "2024-05-31"), "BillNumberID"));
            Assert.Equal(2, plan.GetList("", "", Day, Day).Rows.Count);
            Assert.Empty(plan.GetList("业务员一", "", "2024-05-07", "2024-05-31").Rows);
            Assert.Equal(2, plan.GetAllList("").Rows.Count);
            // The summary for Day is plan VP001 with 2 customers, 1 of them visited.
            Assert.Equal("VP001/周一/2/1", Column(plan.GetGuihua("", "业务员一", Day), "BillNumberID") + "/" + Column(plan.GetGuihua("", "业务员一", Day), "Name")
                + "/" + Column(plan.GetGuihua("", "业务员一", Day), "CusCount") + "/" + Column(plan.GetGuihua("", "业务员一", Day), "Finish"));
            Assert.Equal("00001", Column(plan.GetXuyifangtype("", "业务员一", "2024-05-01", "2024-05-31"), "BTypeID"));
            Assert.Equal("00002", Column(plan.GetWeifangbytiaojian("", "业务员一", "2024-05-01", "2024-05-31"), "BTypeID"));
            // This call takes the login id E001 where the calls above take the display name.
            Assert.Equal("00002", Column(plan.WeiBaiFangData("", "E001", "2024-05-01", "2024-05-31"), "BTypeID"));

            // the customer sign-in (not the punch) at the visited customer gives the track and the mileage; attendance counts only the punch
            Assert.Equal("00001/12", Column(plan.GetXuyifanglicheng("", "业务员一", Day), "BTypeID") + "/" + Column(plan.GetXuyifanglicheng("", "业务员一", Day), "Mileage"));
            Assert.Equal("一号路", Column(plan.GetDituBy("", "VP001"), "Address"));
            var signed = phone.JsonGetXuBaifang(DbName, "标准版", "1", "业务员一", Day, Day)[0];
            Assert.Equal(Day + " 09:05:00/一号路", signed.QiandaoDate + "/" + signed.QiandaoAddress);
            // QianNum counts the type "1" punch only, so the customer sign-in does not raise it to
            // 2.
            Assert.Equal("1", Column(new IxmeRio.Belrator_SignCount().GetQIanCount(Day, Day, "E001", "1"), "QianNum"));

            // moving a stop swaps its place with the other's
            Assert.Equal("00001,00002", Column(plan.GetDitu("", "VP001"), "BTypeID"));
            // UpdateSort puts the first customer ahead of the second, and UpdateDoenSort puts it
            // back behind. Both return true when the two stops are in the plan.
            Assert.True(plan.UpdateSort("00002", "00001", "VP001"));
            Assert.Equal("00002,00001", Column(plan.GetDitu("", "VP001"), "BTypeID"));
            Assert.Equal("116.31,116.30", Column(plan.GetDitu("", "VP001"), "Longitude"));
            Assert.True(plan.UpdateDoenSort("00002", "00001", "VP001"));
            Assert.Equal("00001,00002", Column(plan.GetDitu("", "VP001"), "BTypeID"));
            // Customer 00009 is not in VP001, so no swap happens and the call returns false.
            Assert.False(plan.UpdateSort("00002", "00009", "VP001"));

            // The date must match the plan line: with the wrong day nothing is removed, and with
            // Day 00002 goes, leaving E001 with no unvisited customer.
            Assert.False(plan.deldata("VP001", "E001", "00002", "2024-05-07"));
            Assert.True(plan.deldata("VP001", "E001", "00002", Day));
            Assert.Empty(plan.WeiBaiFangData("", "E001", Day, Day).Rows);

            // The value Add returns is used as the Lodeid of both rows below.
            int lode = new IxmeRio.Belrator_BtypeLode().Add(new Model.Belrator_BtypeLode { UserCode = "R1", FullName = "一线", ETypeId = "E001", Date = Day });
            util.FastSql("insert into Belrator_BtypeCusLode(Btypeid,Lodeid) values ('00002'," + lode + "),('00001'," + lode + ")");
            // The expected order, 00002 first, matches the insert order rather than the plan's
            // order, and a route dated Day has no rows on the next day.
            Assert.Equal("00002,00001", Column(plan.GetDataByLoginidLode("", "E001", Day), "Btypeid"));
            Assert.Empty(plan.GetDataByLoginidLode("", "E001", "2024-05-07").Rows);
        });
    }
}
