/*
 * Runs attendance scenarios, each test passing a name and a body to db.On. Each test writes rows
 * through the program's data classes and checks what they read back. Punch adds one sign-in row
 * and uses the time as the address, so a row can be recognised by it. Settings saves one
 * attendance setting, two calendar days and two staff. The expected counts follow from those
 * fixtures: a Monday-to-Friday week, 09:00 to 18:00 with 5 minutes' grace, the 6th off and the 9th
 * worked.
 */
using System;
using System.Data;
using System.Linq;
using IxmeRio;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C20 (attendance settings and work calendar), C21 (punches and sign-in records), C22
/// (attendance statistics) and C23 (visit sign reports), each on a database of its own. The week
/// is Monday 2024-03-04 to Sunday 2024-03-10.
/// </summary>
[Collection("database")]
public class AttendanceTests
{
    private readonly DatabaseFixture db;

    public AttendanceTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Returns the new row's id from Add. In these tests QianType "1" is an in punch, "2" an out
    /// punch, and "0" a customer visit with btypeid and lode.
    /// </summary>
    private static int Punch(string employee, string time, string type, string btypeid = "", string lode = "")
    {
        return new Belrator_Signing().Add(new Model.Belrator_Signing
        {
            EmployeeID = employee, EmployeeName = employee == "E001" ? "业务员一" : "业务员二", Time = time, QianType = type,
            BtypeId = btypeid, BTypeName = btypeid, Lodeid = lode, longitude = "116.3", latitude = "39.9", Address = time
        });
    }

    /// <summary>
    /// Weekdays Monday to Friday, 09:00 to 18:00, 5 minutes' grace for late, overtime after 19:00;
    /// Wednesday 6th off, Saturday 9th worked; E001 and E002 on the list.
    /// </summary>
    private static void Settings()
    {
        belrator_userkaoqinset set = new belrator_userkaoqinset();
        Assert.True(set.insertdata("1,2,3,4,5", "09:00", "18:00", "5", "0", "60", "", "一号路", "300", "1"));
        Assert.True(set.insertdatadate("2024-03-06", "0"));
        Assert.True(set.insertdatadate("2024-03-09", "1"));
        Assert.True(set.insertdataloginid("E001", "业务员一"));
        Assert.True(set.insertdataloginid("E002", "业务员二"));
    }

    [Fact]
    public void SettingsCalendarAndStaffAreSavedAndRead()
    {
        db.On("KaoQinSet", () =>
        {
            belrator_userkaoqinset set = new belrator_userkaoqinset();
            Belrator_UserKaoQin calendar = new Belrator_UserKaoQin();
            // Before any settings are saved, both reads give empty strings rather than throwing.
            Assert.Equal("", set.GetaDD());
            Assert.Equal("", calendar.GetZHOUQI());
            Settings();
            // After a second insertdata, only its values are read back, so the setting stays a
            // single row.
            Assert.True(set.insertdata("1,2,3,4,5,6", "08:30", "17:30", "5", "0", "60", "", "二号路", "500", "0"));
            DataTable row = set.Getdataset();
            Assert.Equal("08:30/二号路/500", Column(row, "KaoqinBeginTime") + "/" + set.GetaDD() + "/" + Column(row, "Kaoqinrange"));
            Assert.True(set.Update(Column(row, "Num"), "116.4", "39.8"));
            Assert.Equal("116.4", Column(set.Getdataset(), "Longitude"));
            Assert.Equal("1,2,3,4,5,6", calendar.GetZHOUQI());
            // ifweeks is a substring test on the saved list, so "6" is found in "1,2,3,4,5,6" and
            // "7" is not.
            Assert.True(calendar.ifweeks("6"));
            Assert.False(calendar.ifweeks("7"));

            // The 6th was saved as type 0, a day off, so it is not a worked day; the 9th was saved
            // as type 1.
            Assert.True(calendar.ifdate("2024-03-06"));
            Assert.False(calendar.ifdatejiaban("2024-03-06"));
            Assert.True(calendar.ifdatejiaban("2024-03-09"));
            Assert.False(calendar.ifdate("2024-03-07"));
            // GETdAY compares the yyyy-MM of each date, so only the March day comes back.
            Assert.Equal(new DateTime(2024, 3, 6), Assert.Single(calendar.GETdAY("0", "2024-03").Rows.Cast<DataRow>())["KaoqinDate"]);
            Assert.Empty(calendar.GETdAY("0", "2024-04").Rows);
            Assert.True(calendar.delete("2024-03-06", "0"));
            Assert.False(calendar.ifdate("2024-03-06"));
            // Only the 9th remains after the 6th is deleted.
            Assert.Equal(1, set.Getdatadate().Rows.Count);
            // GetMonthdate takes only a month number, so the day is put in the current year to be
            // found.
            string thisYear = DateTime.Today.Year + "-05-01";
            Assert.True(set.insertdatadate(thisYear, "0"));
            Assert.Equal(1, set.GetMonthdate(5).Rows.Count);
            Assert.Empty(set.GetMonthdate(3).Rows);
            Assert.True(set.deletetdatadate());
            Assert.Empty(set.Getdatadate().Rows);

            Assert.Equal("E001,E002", Column(set.GetLoginid(), "loginid"));
            Assert.Equal("业务员二", set.GetNameById("E002"));
            // An unknown id gives an empty name, not null.
            Assert.Equal("", set.GetNameById("E009"));
            Assert.True(set.deletetdataloginid());
            Assert.Empty(set.GetLoginid().Rows);
        });
    }

    [Fact]
    public void PunchesAreRecordedChangedAndListed()
    {
        db.On("Signing", () =>
        {
            Belrator_Signing signing = new Belrator_Signing();
            int first = Punch("E001", "2024-03-04 08:55", "1");
            Punch("E001", "2024-03-04 18:05", "2");
            Punch("E001", "2024-03-05 09:20", "1");
            Punch("E002", "2024-03-04 09:00", "1");
            // GetMaxId returns the highest id plus one: four rows from first give first + 4.
            Assert.Equal(first + 4, signing.GetMaxId());
            Assert.True(signing.Exists(first));

            Model.Belrator_Signing model = signing.GetModel(first);
            Assert.Equal("2024-03-04 08:55:00/1", model.Time + "/" + model.QianType);
            model.Comment = "早到";
            Assert.True(signing.Update(model));
            Assert.Equal("早到", signing.GetModel(first).Comment);
            model.Time = "2024-03-04 07:00";
            // Changing Time makes Update return false, while the comment change before it
            // succeeded.
            Assert.False(signing.Update(model));

            Assert.Equal(4, signing.GetRecordCount(""));
            Assert.Equal("E001,E002", string.Join(",", signing.GetModelList("QianType='1' and Time<'2024-03-05'").Select(m => m.EmployeeID)));
            // The last two arguments act as first and last row: rows 2 to 2 of E001's punches
            // ordered by time are the 18:05 one.
            Assert.Equal(new DateTime(2024, 3, 4, 18, 5, 0), Assert.Single(signing.GetListByPage("EmployeeID='E001'", "Time", 2, 2).Tables[0].Rows.Cast<DataRow>())["Time"]);
            // Type "1" gives E001's two in punches; an empty type gives all three of E001's
            // punches.
            Assert.Equal(2, signing.GetTable("标准版", "2024-03-04", "2024-03-05", "E001", "1").Rows.Count);
            Assert.Equal(3, signing.GetTable("标准版", "2024-03-04", "2024-03-05", "E001", "").Rows.Count);
            DataTable days = signing.GetTableDay("2024-03-01", "2024-03-31", "E001");
            // Groups E001's punches per day: two on the 4th, one on the 5th.
            Assert.Equal("2024-03-04,2024-03-05", Column(days, "Day"));
            Assert.Equal("2,1", Column(days, "SignNum"));
            Assert.Equal("E001,E001,E002", Column(signing.GetOneDay("2024", "03-04"), "EmployeeID"));
            Assert.Equal(3, signing.GetSomeDay("2024-03-04", "2024-03-05", "09:00").Rows.Count);

            belrator_userkaoqinset set = new belrator_userkaoqinset();
            Assert.Equal(2, set.GetPunchListByUser("E001", "2024-03-04", "2024-03-04", "").Rows.Count);
            // Type "2" keeps only the out punch over the two days.
            Assert.Equal(1, set.GetPunchListByUser("E001", "2024-03-04", "2024-03-05", "2").Rows.Count);
            util.FastSql("update Belrator_Signing set Image1='in.jpg' where Nub=" + first);
            Assert.Equal("in.jpg", Column(set.GetQDImageById("E001", "2024-03-04", "1"), "Image1"));
            // The out punch has no image.
            Assert.Empty(set.GetQDImageById("E001", "2024-03-04", "2").Select("Image1 is not null"));

            // DeleteList takes comma-separated ids. Deleting first again returns false, and the
            // two E001 punches of the 5th and E002's remain.
            Assert.True(signing.DeleteList(first + "," + (first + 1)));
            Assert.False(signing.Delete(first));
            Assert.Equal(2, signing.GetAllList().Tables[0].Rows.Count);
        });
    }

    [Fact]
    public void AWeekOfPunchesGivesLateEarlyAbsentAndOvertime()
    {
        db.On("SignCount", () =>
        {
            Settings();
            Punch("E001", "2024-03-04 08:55", "1");
            Punch("E001", "2024-03-04 18:00", "2");
            Punch("E001", "2024-03-05 09:20", "1");
            Punch("E001", "2024-03-05 18:10", "2");
            Punch("E001", "2024-03-07 08:50", "1");
            Punch("E001", "2024-03-07 17:30", "2");
            Punch("E001", "2024-03-09 09:00", "1");
            Punch("E001", "2024-03-09 19:30", "2");
            Punch("E002", "2024-03-04 18:00", "2");
            Belrator_SignCount count = new Belrator_SignCount();

            DataTable week = count.GetNewAttendanceDataByLoginid("E001", "2024-03-04", "2024-03-10");
            // The 6th, a day off, is missing, and the worked Saturday 9th appears. Friday the 8th
            // has no punches, so it is absent.
            Assert.Equal("2024-03-04,2024-03-05,2024-03-07,2024-03-08,2024-03-09", Column(week, "Date"));
            // 09:20 is past 09:05 (start plus 5 minutes' grace), so the 5th is late; 08:55 on the
            // 4th is not.
            Assert.Equal("0,1,0,0,0", Column(week, "Late"));
            // 17:30 is before 18:00, so the 7th is early; an out punch at 18:00 is not.
            Assert.Equal("0,0,1,0,0", Column(week, "Early"));
            Assert.Equal("0,0,0,1,0", Column(week, "Absent"));
            // The 9th's out punch at 19:30 is after 19:00, so it counts as overtime.
            Assert.Equal("0,0,0,0,1", Column(week, "Overtime"));

            // March 2024 has 21 weekdays; the 6th is off and the 9th worked; E002 punched out only once
            DataTable month = count.GetAttendanceData("2024-03", "");
            Assert.Equal("E001,E002", Column(month, "EmployeeID"));
            // March 2024 has 21 weekdays; dropping the 6th and adding the 9th leaves 21.
            Assert.Equal("21,21", Column(month, "WorkDays"));
            // E002's only day has an out punch and no in punch, and it counts as late, not absent.
            Assert.Equal("1,1", Column(month, "Late"));
            Assert.Equal("1,0", Column(month, "Early"));
            // E001 punched on 4 of the 21 days, giving 17 absent; E002 punched on 1, giving 20.
            Assert.Equal("17,20", Column(month, "Absent"));
            Assert.Equal("E002/业务员二/20", Column(count.GetAttendanceData("2024-03", "E002"), "EmployeeID") + "/"
                + Column(count.GetAttendanceData("2024-03", "E002"), "EmployeeName") + "/" + Column(count.GetAttendanceData("2024-03", "E002"), "Absent"));
            DataTable odd = count.GetYCAttendanceData("2024-03", "E001");
            // The 17 absent days plus the late 5th and the early 7th give 19; the normal 4th is
            // left out.
            Assert.Equal(19, odd.Rows.Count);
            Assert.DoesNotContain("2024-03-04", Column(odd, "Date").Split(','));
            Assert.Equal(21, count.GetNewAttendanceData("2024-03", "E001").Rows.Count);

            DataTable signs = count.GetQIanCount("2024-03-01", "2024-03-31", "", "1");
            Assert.Equal("E001", Column(signs, "EmployeeID"));
            // E001's in punches on the 4th, 5th, 7th and 9th give 4. E002 has no in punch, so E002
            // has no row.
            Assert.Equal("4", Column(signs, "QianNum"));
            Assert.Empty(count.GetendQIanCount("2024-03-01", "2024-03-31", "E001").Rows);
        });
    }

    [Fact]
    public void NoSettingsGiveNoWorkingDaysAndTallyRowsAreKept()
    {
        db.On("SignTally", () =>
        {
            Punch("E001", "2024-03-04 08:55", "1");
            Belrator_SignCount count = new Belrator_SignCount();
            // With no settings saved there are no working days, so no employee rows come back.
            Assert.Empty(count.GetAttendanceData("2024-03", "").Rows);

            int nub = count.Add(new Model.Belrator_SignCount { EmployeeID = "E001", EmployeeName = "业务员一", Time = "2024-03-04", obligate = "08:55" });
            Assert.True(count.Exists(nub));
            Model.Belrator_SignCount model = count.GetModel(nub);
            model.obligate1 = "18:00";
            Assert.True(count.Update(model));
            Assert.Equal("08:55/18:00", Column(count.GetTable("2024-03-01", "2024-03-04", "E001"), "obligate") + "/" + count.GetModel(nub).obligate1);
            Assert.Empty(count.GetTable("2024-03-05", "2024-03-31", "").Rows);
            // As with signings, GetMaxId is the highest Nub plus one.
            Assert.Equal(nub + 1, count.GetMaxId());
            Assert.Equal(1, count.GetRecordCount("EmployeeID='E001'"));
            Assert.Single(count.GetModelList(""));
            Assert.Single(count.GetListByPage("", "", 1, 10).Tables[0].Rows);
            Assert.True(count.Delete(nub));
            // GetModel returns null for a deleted id.
            Assert.Null(count.GetModel(nub));
        });
    }

    [Fact]
    public void VisitReportOfOneEmployeeIsNotAnothers()
    {
        db.On("SignReport", () =>
        {
            int visit = Punch("E001", "2024-03-04 10:00", "0", "C001", "3");
            Punch("E001", "2024-03-05 10:00", "0", "C001", "3");
            Punch("E001", "2024-03-05 15:00", "0", "C002", "4");
            Punch("E002", "2024-03-05 11:00", "0", "C002", "4");
            Punch("E002", "2024-03-05 09:00", "1");
            util.FastSql("update Belrator_Signing set obligate='好',Endtime='2024-03-04 10:30',Image1='shop.jpg' where Nub=" + visit);
            Belrator_Sign sign = new Belrator_Sign();

            // E002's in punch is not a visit, and E001's three visits do not appear under E002.
            Assert.Equal(3, sign.GetTable("2024-03-01", "2024-03-31", "E001", "", "").Rows.Count);
            Assert.Equal("C002", Column(sign.GetTable("2024-03-01", "2024-03-31", "E002", "", ""), "BtypeId"));
            // Filtering by customer C002 with type "0" gives both employees' visits.
            Assert.Equal(2, sign.GetTable("2024-03-01", "2024-03-31", "", "C002", "0").Rows.Count);
            DataTable counts = sign.GetTable1("标准版", "2024-03-01", "2024-03-31", "", "", "");
            // GetTable1 counts visits per employee and customer: E001 visited C001 twice.
            Assert.Equal("E001/C001,E001/C002,E002/C002", string.Join(",", counts.Rows.Cast<DataRow>().Select(r => r["EmployeeID"] + "/" + r["BtypeId"])));
            Assert.Equal("2,1,1", Column(counts, "SignNum"));
            Assert.Equal("C002", Column(sign.GetTable1("标准版", "2024-03-01", "2024-03-31", "", "", "E002"), "BtypeId"));
            // On route 4 on the 5th, E002 at 11:00 comes before E001 at 15:00.
            Assert.Equal("E002,E001", Column(sign.GetTable2("4", "C002", "2024-03-05"), "EmployeeID"));
            // Finds the visit by the obligate value written into it above.
            Assert.Equal(visit.ToString(), Column(sign.GetTable3("C001", "E001", "好", "2024-03-01", "2024-03-31"), "Nub"));
            Assert.Equal("C002", Column(sign.GetTable4("4", "E001", "2024-03-05"), "BTypeName"));
            Assert.Equal(3, sign.GetTable5("2024-03-01", "2024-03-31", "E001", "").Rows.Count);
            // Address holds the punch time, so it shows which of E002's rows GetTable6 returns:
            // the 09:00 in punch.
            Assert.Equal("2024-03-05 09:00", Column(sign.GetTable6("E002"), "Address"));
            Assert.Equal("E001,E002", Column(sign.GetTable6(""), "EmployeeID"));
            Assert.Equal("C001,C002,C003,C004", Column(sign.GetBaidubtySelect(), "BTypeCode"));

            Assert.Equal("", sign.GetMorePower());
            Assert.True(sign.UpdateMorePower("2"));
            Assert.True(sign.UpdateMorePower("3"));
            // Before any update the value is empty; after two updates the last one is kept.
            Assert.Equal("3", sign.GetMorePower());

            Belrator_CusSignImage images = new Belrator_CusSignImage();
            // Type "0" gives all four visits; type "1" only the visit with an image.
            Assert.Equal(4, images.GetData("标准版", "2024-03-01", "2024-03-31", "", "0").Rows.Count);
            Assert.Equal("shop.jpg", Column(images.GetData("标准版", "2024-03-01", "2024-03-31", "", "1"), "Image1"));
            Assert.Empty(images.GetData("标准版", "2024-03-01", "2024-03-31", "C002", "1").Rows);
            Assert.Equal(1, new Belrator_SignCount().GetendQIanCount("2024-03-01", "2024-03-31", "").Rows.Count);
        });
    }
}
