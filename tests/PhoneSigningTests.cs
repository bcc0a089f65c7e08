/*
 * Tests for field sign-ins against customer coordinates, stay and leave records, sign counts, the
 * check-in report and attendance punches. Create seeds each database with customer coordinates, a
 * route and the login user. Sign adds a row always at 116.3/39.91 on route 1, naming the customer
 * by its id. Type "0" is used for customer visits, "1" for clock-in and "2" for clock-out. The
 * punch test rewrites the attendance rules through the console class on the fixture's database,
 * then checks how later punches are judged.
 */
using System;
using System.Data;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;

/// <summary>
/// Phone jobs P11 (field sign-in and sign counts), P12 (customer check-in report) and P13
/// (attendance punches). Customer C001 stands at 116.3/39.9, C002 has no coordinates; route 1 is
/// "一号线"; E001 is the login user 业务员一.
/// </summary>
[Collection("database")]
public class PhoneSigningTests
{
    private readonly DatabaseFixture db;
    private readonly Belrator_Signing signing = new Belrator_Signing();

    public PhoneSigningTests(DatabaseFixture db)
    {
        this.db = db;
    }

    private string Create(string Name)
    {
        string DbName = db.CreateDatabase(Name);
        ManyDbUtil.FastSql(DbName, "insert into Belrator_Latitude(Btypeid,Longitude,Latitude) values ('C001','116.3','39.9'),('C002','','')");
        ManyDbUtil.FastSql(DbName, "insert into Belrator_BtypeLode(UserCode,FullName) values ('L1','一号线')");
        ManyDbUtil.FastSql(DbName, "insert into Belrator_User(Num,LoginId,LoginName) values ('1','E001','业务员一')");
        return DbName;
    }

    /// <summary>
    /// Address reuses the time text, giving each row a distinct value.
    /// </summary>
    private int Sign(string DbName, string Employee, string Time, string Type, string Btypeid = "")
    {
        return signing.BelratorSigningAdd("标准版", DbName, new Model.Belrator_Signing
        {
            EmployeeID = Employee, EmployeeName = Employee, Time = Time, QianType = Type, BtypeId = Btypeid, BTypeName = Btypeid,
            Lodeid = "1", longitude = "116.3", latitude = "39.91", Address = Time
        });
    }

    [Fact]
    public void FieldSignInAtACustomerIsMeasuredLeftAndTallied()
    {
        string DbName = Create("PhoneSign");
        Model.Belrator_Signing model = new Model.Belrator_Signing { EmployeeID = "E001", BtypeId = "C001", longitude = "116.3", latitude = "39.91", Time = "2024-03-04 10:00" };
        // The result is the distance as text, then the customer's stored longitude and latitude.
        // Here 39.91 against 39.9 is 0.01 degree of latitude, about 1113 m.
        Assert.Equal(new[] { "1113", "116.3", "39.9" }, signing.GetDstance("标准版", DbName, model));
        Sign(DbName, "E001", "2024-03-04 08:00", "1");
        Sign(DbName, "E001", "2024-03-04 10:00", "0", "C001");
        model.Time = "2024-03-04 10:45";
        // Minutes since the employee's last sign-in at that customer: 10:00 to 10:45 gives 45.
        Assert.Equal("45", signing.GetBetweenTime("标准版", DbName, model));
        Assert.True(signing.AddBtypeSign("标准版", DbName, "E001", "C001", "45", "出口"));
        // The stay and leave address are written once; a second call for the same visit returns
        // false.
        Assert.False(signing.AddBtypeSign("标准版", DbName, "E001", "C001", "45", "出口"));
        // Minutes from that day's 08:00 clock-in to 10:00 give 120. A time before the clock-in
        // gives an empty string.
        Assert.Equal("120", signing.GetLoadTime("标准版", DbName, new Model.Belrator_Signing { EmployeeID = "E001", Time = "2024-03-04 10:00" }));
        Assert.Equal("", signing.GetLoadTime("标准版", DbName, new Model.Belrator_Signing { EmployeeID = "E001", Time = "2024-03-04 07:00" }));
        Sign(DbName, "E001", "2024-03-05 10:00", "0", "C002");

        Model.Belrator_Signing visit = Assert.Single(signing.GetListBySignType("标准版", DbName, "BtypeId='C001'", "0"));
        Assert.Equal("45/出口", visit.BetweenTime + "/" + visit.LeaveAddress);
        Assert.Equal(3, signing.BelratorSigningGetList("标准版", DbName, "EmployeeID='E001'").Count);
        // On that day E001 has two rows, and restricting to type "0" leaves one.
        Assert.Equal(2, signing.GetMaxId("标准版", DbName, "E001", "2024-03-04", ""));
        Assert.Equal(1, signing.GetMaxId("标准版", DbName, "E001", "2024-03-04", "0"));
        DataTable total = signing.GetSignTotalDatadal(DbName, "标准版", "2024-03-01", "2024-03-31", "", "E001");
        Assert.Equal("E001/2/2", string.Join(",", total.Rows.Cast<DataRow>().Select(r => r["EmployeeID"] + "/" + r["SignNum"] + "/" + r["BTypeNum"])));
        // An employee with no rows gives an empty table, not a row of zeros.
        Assert.Empty(signing.GetSignTotalDatadal(DbName, "标准版", "2024-03-01", "2024-03-31", "E002", "").Rows);

        Model.Belrator_SignCount count = new Model.Belrator_SignCount { EmployeeID = "E001", Time = "2024-03-04", obligate = "1" };
        Assert.False(signing.BelratorSignCountExists("标准版", DbName, count));
        // Updating a day with no count row returns false. After the add it succeeds and obligate
        // becomes "2", and Exists matches on employee and day.
        Assert.False(signing.BelratorSignCountUpdate("标准版", DbName, "E001", "2024-03-04", "2"));
        Assert.True(signing.Belrator_SignCountAdd("标准版", DbName, count) > 0);
        Assert.True(signing.BelratorSignCountExists("标准版", DbName, count));
        Assert.False(signing.BelratorSignCountExists("标准版", DbName, new Model.Belrator_SignCount { EmployeeID = "E001", Time = "2024-03-05" }));
        Assert.True(signing.BelratorSignCountUpdate("标准版", DbName, "E001", "2024-03-04", "2"));
        Assert.Equal("2", ManyDbUtil.GetResultBySql(DbName, "select obligate from Belrator_SignCount").Tables[0].Rows[0][0]);
    }

    [Fact]
    public void SecondSignInClockOutWithinTwoHoursAndCustomerWithoutCoordinates()
    {
        string DbName = Create("PhoneSignRules");
        Model.Belrator_Signing signIn = new Model.Belrator_Signing { EmployeeID = "E001", QianType = "1", Time = "2024-03-04 08:00" };
        // Before any row, both checks are false and GetMaxId is 0.
        Assert.False(signing.TodayExists("标准版", DbName, signIn));
        Model.Belrator_Signing signOut = new Model.Belrator_Signing { EmployeeID = "E001", QianType = "2", Time = "2024-03-04 09:30" };
        Assert.False(signing.TodayendtimeExists("标准版", DbName, signOut));
        Assert.Equal(0, signing.GetMaxId("标准版", DbName, "E001", "2024-03-04", ""));

        Sign(DbName, "E001", "2024-03-04 08:00", "1");
        // TodayExists matches employee, type and day together: the same-day clock-in is true,
        // while another type, day or employee is false.
        Assert.True(signing.TodayExists("标准版", DbName, signIn));
        Assert.False(signing.TodayExists("标准版", DbName, signOut));
        Assert.False(signing.TodayExists("标准版", DbName, new Model.Belrator_Signing { EmployeeID = "E001", QianType = "1", Time = "2024-03-05 08:00" }));
        Assert.False(signing.TodayExists("标准版", DbName, new Model.Belrator_Signing { EmployeeID = "E002", QianType = "1", Time = "2024-03-04 08:00" }));

        // within 2 hours of the clock-in the clock-out row is added; after that nothing is done
        Assert.False(signing.TodayendtimeExists("标准版", DbName, signOut));
        // 09:30 is 90 minutes after the 08:00 clock-in, so the call above returned false but added
        // the type 2 row counted here.
        Assert.Equal(1, signing.GetMaxId("标准版", DbName, "E001", "2024-03-04", "2"));
        signOut.Time = "2024-03-04 10:30";
        // 10:30 is 150 minutes after, past two hours: the call returns true and the count stays 1.
        Assert.True(signing.TodayendtimeExists("标准版", DbName, signOut));
        Assert.Equal(1, signing.GetMaxId("标准版", DbName, "E001", "2024-03-04", "2"));

        Model.Belrator_Signing model = new Model.Belrator_Signing { EmployeeID = "E001", BtypeId = "C002", longitude = "116.3", latitude = "39.91" };
        // A customer with empty coordinates, or one with no row at all, gives three empty strings.
        Assert.Equal(new[] { "", "", "" }, signing.GetDstance("标准版", DbName, model));
        model.BtypeId = "C009";
        Assert.Equal(new[] { "", "", "" }, signing.GetDstance("标准版", DbName, model));
        model.BtypeId = "C001";
        model.longitude = "0.0";
        // A zero longitude on the model leaves the distance empty but still returns C001's
        // coordinates.
        Assert.Equal(new[] { "", "116.3", "39.9" }, signing.GetDstance("标准版", DbName, model));
        // Empty here, where the model has no Time and C001 has no sign-in rows.
        Assert.Equal("", signing.GetBetweenTime("标准版", DbName, model));
    }

    [Fact]
    public void CheckInReportGivesRouteDistanceAndPages()
    {
        string DbName = Create("PhoneSignReport");
        Sign(DbName, "E001", "2024-03-04 10:00", "0", "C001");
        Sign(DbName, "E001", "2024-03-05 10:00", "0", "C002");
        Sign(DbName, "E002", "2024-03-05 11:00", "0", "C001");
        Sign(DbName, "E001", "2024-03-05 08:00", "1");
        Sign(DbName, "E001", "2024-04-01 10:00", "0", "C001");
        signing.AddBtypeSign("标准版", DbName, "E001", "C001", "30", "出口");
        GetBtypeSignDataBLL report = new GetBtypeSignDataBLL();

        // Only March's customer visits are returned, in time order, and the clock-in is not a
        // report row. With "1" in place of "0" the result narrows to C002 then C001.
        var rows = report.GetTableByData(DbName, "标准版", "2024-03-01", "2024-03-31", "", "", "0", "");
        Assert.Equal("C001,C002,C001", string.Join(",", rows.Select(r => r.BtypeId)));
        // The distance compares the sign-in's 39.91 with C001's 39.9, and C002's empty coordinates
        // give an empty distance.
        Assert.Equal("2024-03-04/一号线/E001/2024-03-04 10:00:00/1113/39.91", rows[0].Date + "/" + rows[0].LodeName + "/" + rows[0].LoginName + "/" + rows[0].StartTime + "/" + rows[0].Distance + "/" + rows[0].Latitude);
        Assert.Equal("", rows[1].Distance);
        // AddBtypeSign attached the stay to the latest C001 visit, the April one, so this March
        // row has no EndTime.
        Assert.Equal("", rows[0].EndTime);
        Assert.Equal("C002,C001", string.Join(",", report.GetTableByData(DbName, "标准版", "2024-03-01", "2024-03-31", "", "", "1", "").Select(r => r.BtypeId)));
        // The sixth argument filters by customer and the last by login.
        Assert.Equal("E002", Assert.Single(report.GetTableByData(DbName, "标准版", "2024-03-01", "2024-03-31", "", "C001", "0", "E002")).LoginName);
        // The fifth argument E001 on the single day leaves only E001's C002 visit.
        Assert.Single(report.GetTableByData(DbName, "标准版", "2024-03-05", "2024-03-05", "E001", "", "0", ""));
        Assert.Equal("30/出口", string.Join(",", report.GetTableByData(DbName, "标准版", "2024-04-01", "2024-04-01", "", "", "0", "").Select(r => r.BetweenTime + "/" + r.LeaveAddress)));
    }

    [Fact]
    public void PhonePunchesShowInTheStateListAndTheConsolesStatistics()
    {
        string DbName = Create("PhoneKaoQin");
        string today = DateTime.Today.ToString("yyyy-MM-dd");
        Belrator_UserKaoQin kaoqin = new Belrator_UserKaoQin();
        // Before any punch the user still has one state entry, with an empty SignIn.
        Assert.Equal("", Assert.Single(kaoqin.GetUserKaoQinState(DbName, "E001")).SignIn);

        // Under the default rules the clock-in is accepted with Result "1" and a normal state.
        Model.JsonClass.ReturnList punch = Assert.Single(kaoqin.SubmitUserKaoQin(DbName, "标准版", "E001", "1", "116.3", "39.9", "一号路", "35", "a.jpg", "", "", "早", "13800000000"));
        Assert.Equal("1/正常", punch.Result + "/" + punch.State);
        // An excuse of type "2" against a clock-in id returns "0". Type "1" stores the excuse and
        // returns "1".
        Assert.Equal("0", Assert.Single(kaoqin.SubmitKaoQinSay(DbName, "E001", "2", punch.SignID, "堵车", today)).Result);
        Assert.Equal("1", Assert.Single(kaoqin.SubmitKaoQinSay(DbName, "E001", "1", punch.SignID, "堵车", today)).Result);
        BLL.Interface.Belrator_UserKaoQin.GetUserKaoQinStateData state = Assert.Single(kaoqin.GetUserKaoQinState(DbName, "E001"));
        // The state now carries the punch id, time, state and excuse; SignOut is still empty.
        Assert.Equal(punch.SignID + "/" + punch.Timer + "/正常/堵车/", state.SignIn + "/" + state.SignInTimer + "/" + state.SignInState + "/" + state.SignInSay + "/" + state.SignOut);

        // A listing run as E002 with "0" includes E001's punch. The distance "35" is stored in the
        // signing row, not in the list entry.
        var day = Assert.Single(kaoqin.GetUserKaoQinList(DbName, "E002", today, today, "0", "", ""));
        Assert.Equal("E001/业务员一/一号路/35/a.jpg", day.LoginID + "/" + day.LoginName + "/" + day.SignInAddress + "/"
            + ManyDbUtil.GetResultBySql(DbName, "select Distance from Belrator_Signing").Tables[0].Rows[0][0] + "/" + day.SignInImage1);
        // Week is the prefix plus the character indexed by DayOfWeek, with Sunday as 0.
        Assert.Equal("星期" + "日一二三四五六"[(int)DateTime.Today.DayOfWeek], day.Week);
        Assert.Empty(kaoqin.GetUserKaoQinList(DbName, "E002", today, today, "1", "E001", ""));

        db.Use(DbName);
        try
        {
            Assert.True(new IxmeRio.belrator_userkaoqinset().insertdata("1,2,3,4,5,6,7", "00:00", "23:59", "0", "0", "60", "", "一号路", "300", "0"));
            // After the rule write, the console's attendance query shows the punch time as SignIn
            // and Absent as 0.
            DataRow row = Assert.Single(new IxmeRio.Belrator_SignCount().GetNewAttendanceDataByLoginid("E001", today, today).Rows.Cast<DataRow>());
            Assert.Equal(punch.Timer + "/0", row["SignIn"] + "/" + row["Absent"]);
        }
        finally
        {
            db.Use("Belrator");
        }
        // now that work starts at 00:00 without grace, a clock-in is late and one before 23:59 an early clock-out
        Assert.Equal("迟到", kaoqin.SubmitUserKaoQin(DbName, "标准版", "E001", "1", "", "", "", "", "", "", "", "", "")[0].State);
        Assert.Equal("早退", kaoqin.SubmitUserKaoQin(DbName, "标准版", "E001", "2", "", "", "", "", "", "", "", "", "")[0].State);
        // Filtering by state text returns the late clock-in; a state no punch has gives an empty
        // list.
        Assert.Equal("迟到", Assert.Single(kaoqin.GetUserKaoQinList(DbName, "E001", today, today, "1", "", "迟到")).SignInState);
        Assert.Empty(kaoqin.GetUserKaoQinList(DbName, "E001", today, today, "1", "", "加班"));
        // The state entry still carries the excuse recorded earlier in the day.
        Assert.Equal("堵车", Assert.Single(kaoqin.GetUserKaoQinState(DbName, "E001")).SignInSay);
    }
}
