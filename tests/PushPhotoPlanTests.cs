/*
 * Drives several data classes, each on a database that db.On prepares from the insert statements
 * passed after the test body. The areas are device registration and per-user bill push settings,
 * WeChat user binding, report push schedules, work plans, field photos with their types, and
 * customer-card bills. Most tests take one class through a write, a read-back and a delete.
 * Repeating the same call then shows, through the returned boolean or count, how duplicate or
 * missing rows are handled. Pigeon and Belrator_Pigeon act on the same tables, so rows written
 * through one are read through the other. The Photos seed is shared by two tests.
 */
using System;
using System.Data;
using System.Linq;
using IxmeRio;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C9 and C10 (push devices, bill push and audit lookups), C11 and C12 (WeChat binding and
/// report push), C25 (work plans), C38 and C39 (field photos and photo types) and C46
/// (customer-card bills), each on a database of its own.
/// </summary>
[Collection("database")]
public class PushPhotoPlanTests
{
    private readonly DatabaseFixture db;

    public PushPhotoPlanTests(DatabaseFixture db)
    {
        this.db = db;
    }

    [Fact]
    public void DevicesAreBoundOnceToTheLastUserAndDeleted()
    {
        db.On("Pigeons", () =>
        {
            Pigeon pigeon = new Pigeon();
            // The seed holds IMEI1 and IMEI2 with no user, so binding IMEI1 to 00001 succeeds.
            Assert.True(pigeon.Update("00001", "业务员一", "IMEI1"));
            // Binding the same device to 00002 through the other class also succeeds and moves it,
            // which is why 00001 has no device in the lookup two lines below.
            Assert.True(new Belrator_Pigeon().Update("00002", "业务员二", "IMEI1"));
            // IMEI9 is not in the seed, so Update returns false instead of adding a row.
            Assert.False(pigeon.Update("00001", "业务员一", "IMEI9"));
            Assert.Empty(pigeon.GetPigeonLoginId("00001").Rows);
            Assert.Equal("IMEI1", Column(pigeon.GetPigeonLoginId("00002"), "IMIE"));
            Assert.Equal("IMEI1", Column(pigeon.GetNoticeById(), "IMIE"));
            // Both seeded devices are listed, bound or not.
            Assert.Equal("IMEI1,IMEI2", Column(pigeon.GetPigeon(), "IMIE"));

            // Nub is taken from the second row, the IMEI2 device, so the id-based calls below act
            // on that device.
            string nub = Column(pigeon.GetPigeon(), "Nub").Split(',')[1];
            Assert.Equal("IMEI2", Column(pigeon.GetPigeonByid(nub), "IMIE"));
            // ifdeleted reports whether the row is still there. After one delete, both the check
            // and a second delete return false.
            Assert.True(pigeon.ifdeleted(nub));
            Assert.True(pigeon.deleted(nub));
            Assert.False(pigeon.ifdeleted(nub));
            Assert.False(pigeon.deleted(nub));
        }, "insert into Belrator_Pigeon(IMIE,DeviceToken) values ('IMEI1','T1'),('IMEI2','T2')");
    }

    [Fact]
    public void BillPushReachesTheSetUsersDevicesAndAuditStateIsRead()
    {
        db.On("BillPush", () =>
        {
            Belrator_Pigeon bills = new Belrator_Pigeon();
            Pigeon same = new Pigeon();
            // Type 11 with state 0 returns the token of every device owned by the users set to 0
            // for that type. User 00001 owns IMEI1 and IMEI3, which gives T1,T3.
            Assert.Equal("T1,T3", Column(bills.GetBillIfTui("11", "0"), "DeviceToken"));
            Assert.Equal("00002", Column(same.GetBillIfTui("11", "1"), "LoginId"));
            // Type 6 is set only with state 1, so asking with state 0 finds nothing.
            Assert.Empty(bills.GetBillIfTui("6", "0").Rows);
            Assert.Equal("00001,00002", Column(bills.GetBillPigeonBytype("11"), "LoginId"));
            // User 00002 is set for both types, 11 and 6. GetBillPigeon then counts the three
            // seeded setting rows.
            Assert.Equal("11,6", Column(same.GetBillPigeonByid("00002"), "BillType"));
            Assert.Equal(3, bills.GetBillPigeon().Rows.Count);

            // These lookups take the accounting database named by the first argument.
            // GetOURBillInfo returns the seeded Belrator_BillIndex row PB-1 together with a
            // voucher name that the seed does not contain.
            Assert.Equal("4,6,8,11,13,41", Column(bills.GetVchtype("标准版"), "Vchtype"));
            Assert.Equal("JH-001,XS-002,XS-001", Column(bills.GetBillInfo("标准版"), "Number"));
            Assert.Equal("销售订单", Column(same.GetOrderBillInfo("标准版"), "VchName"));
            DataTable phone = bills.GetOURBillInfo("标准版");
            Assert.Equal("PB-1/销售单", Column(phone, "BillCode") + "/" + Column(phone, "VchName"));

            // Type 11 has auditor 00002 and type 6 has none. Bill 1 is audited for 00002 and bill
            // 2 is not, while 00001 has no audit row for bill 1 at all.
            Assert.Equal("00002", Column(bills.GetShenHe("标准版", "11"), "CheckE"));
            Assert.Empty(same.GetShenHe("标准版", "6").Rows);
            Assert.Equal("1", Column(bills.GetBillState("标准版", "1", "00002"), "Checked"));
            Assert.Equal("0", Column(same.GetBillState("标准版", "2", "00002"), "Checked"));
            Assert.Empty(bills.GetBillState("标准版", "1", "00001").Rows);
            Assert.Equal("业务员二", Column(bills.GetShenHeName("标准版", "00002"), "FullName"));
            Assert.Equal("00002", Column(same.GetZhiDanrenId("标准版", "3"), "InputNo"));
        }, "insert into Belrator_Pigeon(IMIE,DeviceToken,LoginId) values ('IMEI1','T1','00001'),('IMEI2','T2','00002'),('IMEI3','T3','00001')",
           "insert into Belrator_BillPigeon(LoginId,BillType,ZT) values ('00001','11','0'),('00002','11','1'),('00002','6','1')",
           "insert into Belrator_BillIndex(BillNumberID,BillCode,BillDate,BillTypeID,LoginId) values ('B1','PB-1','2024-05-05','11','00001')");
    }

    [Fact]
    public void WeChatUserIsBoundOnceUpdatedAndUnbound()
    {
        db.On("WeChat", () =>
        {
            Belrator_UserWeChat wechat = new Belrator_UserWeChat();
            // A second save with the same PC code and WeChat id fails even with another login and
            // mobile, so that pair is bound only once.
            Assert.True(wechat.savedata("PC1", "wx1", "u1", "138", "王一", ""));
            Assert.False(wechat.savedata("PC1", "wx1", "u2", "139", "李二", ""));
            // Update matches on PC code and WeChat id. For the unknown wx9 it changes nothing and
            // returns false.
            Assert.True(wechat.updata("PC1", "wx1", "u1", "137", "王一", "改"));
            Assert.False(wechat.updata("PC1", "wx9", "u1", "", "", ""));
            DataTable row = wechat.getdatatable("WeChatID='wx1'");
            // The read-back shows the new mobile and a State of 1, a value that neither the save
            // nor the update passed in.
            Assert.Equal("u1/137/1", Column(row, "LoginID") + "/" + Column(row, "Mobile") + "/" + Column(row, "State"));
            // Employee 00001 is mapped to login u1 through the seeded Belrator_User row.
            Assert.Equal("u1", Column(wechat.getbelrator_user("00001"), "LoginId"));
            // A repeated delete returns false. The empty filter then lists every row, and none
            // remain.
            Assert.True(wechat.deletedata("wx1"));
            Assert.False(wechat.deletedata("wx1"));
            Assert.Empty(wechat.getdatatable("").Rows);
        }, "insert into Belrator_User(Num,LoginId,LoginName,ETypeID_) values ('1','u1','王一','00001'),('2','u2','李二','00002')");
    }

    [Fact]
    public void ReportPushTimesAndReceiversAreSaved()
    {
        db.On("WXSend", () =>
        {
            Belrator_WXSend send = new Belrator_WXSend();
            // Saving again with the same first argument and repeat type replaces the time. That
            // leaves day at 09:00 and two rows in all.
            Assert.True(send.SaveData("标准版", "day", "08:00"));
            Assert.True(send.SaveData("标准版", "day", "09:00"));
            Assert.True(send.SaveData("标准版", "month", "10:00"));
            Assert.Equal("09:00", Column(send.getdatatable("RepeaterType='day'"), "TimesValue"));
            Assert.Equal(2, send.getdatatable("").Rows.Count);

            // A receiver row is refused only when PC code, repeat type and WeChat id all repeat. A
            // new type or a new PC code is accepted.
            Assert.True(send.saveretypeuserdata("PC1", "day", "wx1"));
            Assert.False(send.saveretypeuserdata("PC1", "day", "wx1"));
            Assert.True(send.saveretypeuserdata("PC1", "month", "wx2"));
            Assert.True(send.saveretypeuserdata("PC2", "day", "wx1"));
            // Updating PC1 sets the time on both of its rows, and the unknown PC9 returns false.
            // The PC2 row never got a time, so the joined column ends with an empty value after
            // the last comma.
            Assert.True(send.updateretypeuserdata("PC1", "18:00", "日报", "1"));
            Assert.False(send.updateretypeuserdata("PC9", "18:00", "", "1"));
            Assert.Equal("18:00,18:00,", Column(send.getretypeuserdatatable(""), "TimesValue"));
            // Deleting by WeChat id removes wx1 under both PC codes, leaving only wx2.
            Assert.True(send.deleteretypeuserdata("wx1"));
            Assert.Equal("wx2", Column(send.getretypeuserdatatable(""), "WxUserID"));
        });
    }

    /// <summary>
    /// Builds a plan for employee and customer 00001 with fixed content, so tests vary only the
    /// theme and time.
    /// </summary>
    private static Model.Plan Plan(string Theme, string Time)
    {
        return new Model.Plan { EmployeeID = "00001", EmployeeName = "业务员一", Theme = Theme, Time = Time, CustomerID = "00001", Content = "内容" };
    }

    [Fact]
    public void WorkPlansAreAddedReadByDaysPagedAndDeleted()
    {
        db.On("Plans", () =>
        {
            Belrator_Plan plans = new Belrator_Plan();
            // On an empty table GetMaxId gives 1, and after three adds it gives 4, so it returns
            // the next id rather than the largest existing one.
            Assert.Equal(1, plans.GetMaxId());
            int first = plans.Add(Plan("拜访", "2024-05-01 09:00:00"));
            int second = plans.Add(Plan("送货", "2024-05-03 18:30:00"));
            int third = plans.Add(Plan("收款", "2024-05-04 08:00:00"));
            Assert.Equal(4, plans.GetMaxId());
            // Add returns the new id, which GetModel, Delete and DeleteList take.
            Model.Plan plan = plans.GetModel(second);
            Assert.Equal("送货/2024-05-03 18:30:00/内容", plan.Theme + "/" + plan.Time + "/" + plan.Content);
            plan.Theme = "改期";
            Assert.True(plans.Update(plan));
            // The range includes its end day: the 1 May plan and the 3 May 18:30 plan fall inside
            // 1 to 3 May, while the 4 May plan does not.
            Assert.Equal("拜访,改期", Column(plans.GetTable("2024-05-01", "2024-05-03"), "Theme"));
            Assert.Empty(plans.GetTable("2024-05-05", "2024-05-09").Rows);
            Assert.Equal("收款", plans.GetModelList("Theme='收款'").Single().Theme);
            Assert.Equal(3, plans.GetRecordCount(""));
            // In Time-descending order the plans run third, second, first. The last two arguments,
            // 2 and 2, leave only the second plan, which now carries the updated theme.
            Assert.Equal("改期", Column(plans.GetListByPage("", "Time desc", 2, 2).Tables[0], "Theme"));

            Assert.True(plans.Delete(first));
            Assert.False(plans.Exists(first));
            // Once deleted, a plan is reported missing and GetModel returns null instead of
            // throwing.
            Assert.Null(plans.GetModel(first));
            // DeleteList takes the ids joined with commas in a single string.
            Assert.True(plans.DeleteList(second + "," + third));
            Assert.Empty(plans.GetAllList().Tables[0].Rows);
        });
    }

    [Fact]
    public void FieldPhotosAreFoundByCustomerEmployeeTypeAndDay()
    {
        db.On("Photos", () =>
        {
            Belrator_Image photos = new Belrator_Image();
            // With the last filter 00001, the list returns P3 and P1 newest first. In the next
            // call, t2 with 00002 selects P2 alone, and June matches no upload.
            Assert.Equal("P3,P1", Column(photos.GetList("标准版", "2024-05-01", "2024-05-03", "", "", "00001"), "BillID"));
            Assert.Equal("P2", Column(photos.GetList("标准版", "2024-05-01", "2024-05-03", "t2", "00002", ""), "BillID"));
            Assert.Empty(photos.GetList("标准版", "2024-06-01", "2024-06-30", "", "", "").Rows);
            DataTable day = photos.GetaDataByDate("2024-05-01");
            Assert.Equal("东方商行/业务员一/门头", Column(day, "BtypeName") + "/" + Column(day, "EFullName") + "/" + Column(day, "TypeName"));
            Assert.Equal("P3,P1", Column(photos.GetaDataByCus("00001"), "BillID"));
            // With 00000, GetDataByCus returns all three uploads. GetAllCus below also lists both
            // seeded customers under 00000.
            Assert.Equal("P3,P2,P1", Column(photos.GetDataByCus("00000"), "BillID"));
            Assert.Equal("P2", Column(photos.GetaDataByEmp("00002"), "BillID"));
            Assert.Equal("P3,P1", Column(photos.GetaDataByType("t1"), "BillID"));

            // Detail lookups return image lines. An empty type returns every line of the matching
            // uploads, and a type filters on the line's own type. So P1, a t1 upload, still gives
            // line b for t2, and t1 with t2 gives b.
            Assert.Equal("a,b", Column(photos.GetAllImage("P1", ""), "ImgIn"));
            Assert.Equal("b", Column(photos.GetAllImage("P1", "t2"), "ImgIn"));
            // Customer 00001's lines come newest upload first: P3's d, then P1's a and b.
            Assert.Equal("d,a,b", Column(photos.GetDataByCusDETAIL("00001", ""), "ImgIn"));
            Assert.Equal("c", Column(photos.GetDataByEmpDetail("00002", "t2"), "ImgIn"));
            Assert.Equal("c", Column(photos.GetDataByTypeDetail("t2", ""), "ImgIn"));
            Assert.Equal("b", Column(photos.GetDataByTypeDetail("t1", "t2"), "ImgIn"));
            Assert.Equal("a", Column(photos.GetDataByDateDetail("2024-05-01", "t1"), "ImgIn"));
            // On 2 May only P2 has lines. Adding customer 00001 finds nothing, since P2 belongs to
            // 00002.
            Assert.Equal("c", Column(photos.GetALLList("标准版", "2024-05-02", ""), "ImgIn"));
            Assert.Empty(photos.GetALLList("标准版", "2024-05-02", "00001").Rows);

            Assert.Equal("00001,00002", Column(photos.GetAllCus("00000"), "BTypeID_"));
            Assert.Equal("00001,00002", Column(photos.GetAllEmp(), "ETypeID_"));
            // GetAllType lists only the types that uploads use, while GetImageType lists all
            // three. Ifexist likewise holds for t2, which is in use, and not for the unused t3.
            Assert.Equal("t1,t2", Column(photos.GetAllType(), "TypeID"));
            Assert.Equal("t1,t2,t3", Column(photos.GetImageType(), "TypeID"));
            Assert.True(photos.Ifexist("t2"));
            Assert.False(photos.Ifexist("t3"));
        }, Photos);
    }

    /// <summary>
    /// The seed holds three types, of which t3 is used by no upload, three uploads on 1 to 3 May,
    /// and four image lines, where P1 has lines of two types. Both photo tests depend on these
    /// exact rows.
    /// </summary>
    private static readonly string[] Photos =
    {
        "insert into Belrator_ImageType(TypeID,UserCode,Name) values ('t1','01',N'门头'),('t2','02',N'陈列'),('t3','03',N'其他')",
        "insert into UploadImage(BillID,BtypeID,BtypeName,ETypeID,ImageTypeid,BillDate) values ('P1','00001',N'东方商行','00001','t1','2024-05-01 10:00'),"
            + "('P2','00002',N'南山超市','00002','t2','2024-05-02 10:00'),('P3','00001',N'东方商行','00001','t1','2024-05-03 10:00')",
        "insert into UploadImage_list(BillID,ImageTypeid,ImgIn) values ('P1','t1','a'),('P1','t2','b'),('P2','t2','c'),('P3','t1','d')"
    };

    [Fact]
    public void PhotoTypesAreKeptUniqueAndATypeInUseIsNotDeleted()
    {
        db.On("PhotoTypes", () =>
        {
            Belrator_Imagetype types = new Belrator_Imagetype();
            // flag starts non-empty so the test can see a success clear it. On failure Add and
            // update return 0 and leave some text in flag.
            string flag = "x";
            Assert.Equal(1, types.Add("t4", "04", "新类型", "", ref flag));
            Assert.Equal("", flag);
            // The name is one that t2 already holds, so the add is refused.
            Assert.Equal(0, types.Add("t5", "05", "陈列", "", ref flag));
            Assert.NotEqual("", flag);
            // User code 01 already belongs to t1, so renumbering t4 to it is refused.
            Assert.Equal(0, types.update("t4", "01", "新类型", "", ref flag));
            Assert.NotEqual("", flag);
            // Reset so the next success must clear flag again. An update of the unknown t9 then
            // fails.
            flag = "x";
            Assert.Equal(1, types.update("t4", "04", "改名", "备注", ref flag));
            Assert.Equal("", flag);
            Assert.Equal(0, types.update("t9", "09", "无", "", ref flag));
            Assert.NotEqual("", flag);
            Assert.Equal("改名", Column(types.GetListByid("t4"), "Name"));

            // delete refuses t2, which uploads still use, and removes the unused t3. deleteone
            // removes t2 anyway, leaving t1 and t4.
            Assert.Equal(0, types.delete("t2"));
            Assert.Equal(1, types.delete("t3"));
            Assert.Equal(1, types.deleteone("t2"));
            Assert.Equal("t1,t4", Column(types.GetList(), "TypeID"));
        }, Photos);
    }

    [Fact]
    public void CustomerCardBillsAreListedWithTheirLines()
    {
        db.On("CusCards", () =>
        {
            Belrator_CusCard cards = new Belrator_CusCard();
            DataTable list = cards.GetList("标准版", "2024-05-01", "2024-05-02", "", "");
            // Both bills from 1 to 2 May are returned, newest first.
            Assert.Equal("K2,K1", Column(list, "BillCode"));
            Assert.Equal("南山超市", Column(list, "BFullName").Split(',')[0]);
            // Customer 00001 together with login u1 narrows 1 to 3 May to K1, because K3 belongs
            // to u2.
            Assert.Equal("K1", Column(cards.GetList("标准版", "2024-05-01", "2024-05-03", "00001", "u1"), "BillCode"));
            Assert.Empty(cards.GetList("标准版", "2024-06-01", "2024-06-30", "", "").Rows);
            Assert.Equal("P001,P002", Column(cards.GetBillList("B1"), "PTypeID_"));
            // With no date filter, GetBillListData returns one row per line of customer 00001's
            // bills, so K1 appears once for each of its two lines. Login u2 keeps only K3.
            Assert.Equal("K1,K1,K3", Column(cards.GetBillListData("标准版", "00001", ""), "BillCode"));
            Assert.Equal("K3", Column(cards.GetBillListData("标准版", "00001", "u2"), "BillCode"));
        }, "insert into Belrator_CusCard(BillNumberID,BillCode,BillDate,BTypeID_,LoginId) values ('B1','K1','2024-05-01','00001','u1'),('B2','K2','2024-05-02','00002','u1'),('B3','K3','2024-05-03','00001','u2')",
           "insert into Belrator_CusCard_list(BillNumberID,PTypeID_,PDAQty) values ('B1','P001','2'),('B1','P002','1'),('B2','P001','5'),('B3','P002','3')");
    }
}
