/*
 * Tests for the phone calls on bill and product images, image upkeep, notices, WeChat pickers and
 * the WeChat day summary, each run on a fresh database made by the shared fixture and under the
 * one edition constant Ed. Each test seeds rows with raw SQL through ManyDbUtil, calls the
 * business classes, and reads results back with Column from DatabaseFixture, which joins a
 * column's values with commas in row order. The assertions therefore pin both the content and the
 * order of each result. The account-set test points the fixture at a console database and restores
 * "Belrator" in a finally block, so a failed assertion cannot leave later tests in the collection
 * on the wrong database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs P21 (bill images, with P2's ZtUnique and P20's GetIfAudit), P22 (product images), P23
/// (image and path upkeep), P27 (notices, promotions, recommendations), P28 (WeChat pickers) and
/// P29 (WeChat binding, rights and the day's summary).
/// </summary>
[Collection("database")]
public class PhoneImageWeChatTests
{
    private const string Ed = "标准版";
    private readonly DatabaseFixture db;

    public PhoneImageWeChatTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Builds an upload record for BillID with a fixed customer, employee, image type t1 and bill
    /// time, and varies only the comment. This lets the replace test tell which record survived by
    /// its Comment alone.
    /// </summary>
    private static Model.UploadImage Photo(string BillID, string Comment)
    {
        return new Model.UploadImage { BillID = BillID, BtypeID = "00001", ETypeID = "00001", ImageTypeid = "t1", BillDate = "2024-05-01 10:00:00", Comment = Comment };
    }

    [Fact]
    public void BillImageIsReplacedForTheSameBill()
    {
        string DbName = db.CreateDatabase("PhoneImage1");
        UploadImageData bll = new UploadImageData();
        Assert.True(bll.UploadImageAdd(Ed, DbName, Photo("B1", "first")) > 0);
        bll.UploadImagelistAdd(Ed, DbName, new Model.UploadImage_list { BillID = "B1", ImageTypeid = "t1", ImgIn = "a" });
        bll.UploadImagelistAdd(Ed, DbName, new Model.UploadImage_list { BillID = "B1", ImageTypeid = "t1", ImgIn = "b" });
        // the phone sends the bill again: the old record and its images go, the new one stays
        Assert.True(bll.UploadImageExists(Ed, DbName, "B1") && bll.UpLoadImagelistExists(Ed, DbName, "B1"));
        // Each delete returns true only when rows went; the B2 asserts below show false for a bill
        // with nothing stored. Deleting both before adding again is what leaves one record and one
        // image.
        Assert.True(bll.UploadImageDelete(Ed, DbName, "B1") && bll.UpLoadImagelistDelete(Ed, DbName, "B1"));
        bll.UploadImageAdd(Ed, DbName, Photo("B1", "second"));
        bll.UploadImagelistAdd(Ed, DbName, new Model.UploadImage_list { BillID = "B1", ImageTypeid = "t1", ImgIn = "c" });
        // Column joins every row, so a result of exactly "second" proves the first record was
        // removed, not merely outnumbered.
        Assert.Equal("second", Column(ManyDbUtil.GetResultBySql(DbName, "select Comment from UploadImage").Tables[0], "Comment"));
        Assert.Equal("c", Column(ManyDbUtil.GetResultBySql(DbName, "select ImgIn from UploadImage_list").Tables[0], "ImgIn"));
        var attachments = new GetBusinessBillListReport().GetBillLookFujin(Ed, DbName, "B1");
        // The attachment lookup gives one entry per stored list image: its data, the uploader's
        // name resolved from the seeded employee, and the record's bill time. Single fails if the
        // deleted images "a" or "b" survived.
        Assert.Equal("c/业务员一/2024-05-01 10:00:00", attachments.Single().Data + "/" + attachments[0].Uploadfullname + "/" + attachments[0].Uploaddate);
        Assert.Empty(new GetBusinessBillListReport().GetBillLookFujin(Ed, DbName, "B2"));
        Assert.False(bll.UploadImageExists(Ed, DbName, "B2") || bll.UpLoadImagelistExists(Ed, DbName, "B2"));
        Assert.False(bll.UploadImageDelete(Ed, DbName, "B2") || bll.UpLoadImagelistDelete(Ed, DbName, "B2"));

        // Image types are inserted directly. The lookup below filters on TypeID and gives an empty
        // table, not null, for an unknown id such as t9.
        ManyDbUtil.FastSql(DbName, "insert into Belrator_ImageType(TypeID,UserCode,Name) values ('t1','01',N'门头'),('t2','02',N'货架')");
        Assert.Equal("门头", Column(bll.GetImageTypeById(Ed, DbName, "t1"), "Name"));
        Assert.Empty(bll.GetImageTypeById(Ed, DbName, "t9").Rows);
        // ToDataTable makes one row per model in list order, so BillID reads B3,B4.
        DataTable dt = bll.ToDataTable(new List<Model.UploadImage> { Photo("B3", "x"), Photo("B4", "y") });
        Assert.Equal("B3,B4", Column(dt, "BillID"));
    }

    [Fact]
    public void AccountSetCodeAndAuditSwitch()
    {
        string DbName = db.CreateDatabase("PhoneImage2");
        UploadImageData bll = new UploadImageData();
        // the console's database registers the account set
        db.CreateDatabase("PhoneImageConsole");
        db.Use("PhoneImageConsole");
        try
        {
            new IxmeRio.Install().CreateZt();
            new IxmeRio.SetIntercalate().AddZTinfo("Z77", "账套77", "1", Ed, Ed, DbName);
            // ZtUnique finds the account-set code registered for a data database name. A name with
            // no registration yields an empty string, not null.
            Assert.Equal("Z77", bll.ZtUnique(Ed, DbName));
            Assert.Equal("", bll.ZtUnique(Ed, "NoSuchSet"));
        }
        finally
        {
            db.Use("Belrator");
        }
        // VchType 11 is audited by 00002; other types have no auditor, which an empty employee is not
        Assert.True(bll.GetIfAudit(Ed, DbName, "00002"));
        Assert.False(bll.GetIfAudit(Ed, DbName, "00001"));
        Assert.False(bll.GetIfAudit(Ed, DbName, ""));
    }

    [Fact]
    public void NoticeFromThePhoneIsListedWithPromotionsAndRecommendations()
    {
        string DbName = db.CreateDatabase("PhoneNotice");
        Belrator_ManageNoticeBLL notices = new Belrator_ManageNoticeBLL();
        // Add returns the new row's identity, so the check that second > first > 0 depends on
        // identities increasing.
        int first = notices.Add(DbName, new Model.Belrator_ManageNotice { NoticeID_ = "N1", NoticeTitle = "one", Time = "2024-05-01", EmployeeID = "00001" });
        int second = notices.Add(DbName, new Model.Belrator_ManageNotice { NoticeID_ = "N2", NoticeTitle = "two", Time = "2024-05-02", EmployeeID = "00002" });
        Assert.True(second > first && first > 0);
        UploadImageData bll = new UploadImageData();
        // With an empty where text every notice is listed, with the later-added and later-timed N2
        // first. A non-empty argument is a SQL condition, here narrowing the list to one employee.
        Assert.Equal("N2,N1", Column(bll.ManageNoticeGetList(Ed, DbName, ""), "NoticeID_"));
        Assert.Equal("N1", Column(bll.ManageNoticeGetList(Ed, DbName, "EmployeeID='00001'"), "NoticeID_"));
        // Promotions and recommendations come back in ascending Priority: C2 and 00002 have
        // priority 1, so they lead their lists.
        ManyDbUtil.FastSql(DbName, "insert into Belrator_ManagePromotion(ContentID_,ContentTitle,Priority) values ('C1','a','2'),('C2','b','1')");
        ManyDbUtil.FastSql(DbName, "insert into Belrator_ManageRecommended(PTypeID_,FullName,Priority) values ('00001',N'手机A','2'),('00002',N'手机B','1')");
        Assert.Equal("C2,C1", Column(bll.ManagePromotionGetList(Ed, DbName, ""), "ContentID_"));
        Assert.Equal("00002,00001", Column(bll.ManageRecommendedGetList(Ed, DbName, ""), "PTypeID_"));
    }

    /// <summary>
    /// Inserts one product image with its number NubCount, bytes and change time xiwamaxtime. A
    /// null image is sent as DBNull so that the parameter still carries a value.
    /// </summary>
    private static void AddImage(string DbName, string ptypeid, int nub, byte[] image, string time)
    {
        ManyDbUtil.FastSql(DbName, "insert into Belrator_PtypeImage(PtypeID_,NubCount,Image,xiwamaxtime) values (@p,@n,@i,@t)",
            new System.Data.SqlClient.SqlParameter("@p", ptypeid), new System.Data.SqlClient.SqlParameter("@n", nub),
            new System.Data.SqlClient.SqlParameter("@i", SqlDbType.Image) { Value = (object)image ?? DBNull.Value }, new System.Data.SqlClient.SqlParameter("@t", time));
    }

    [Fact]
    public void ProductImagesComeOneNumberAtATime()
    {
        string DbName = db.CreateDatabase("PhonePtypeImage");
        AddImage(DbName, "00001", 2, new byte[] { 2, 2 }, "2024-05-02 00:00:00");
        AddImage(DbName, "00001", 1, new byte[] { 1 }, "2024-05-01 00:00:00");
        AddImage(DbName, "00001", 3, null, "2024-05-03 00:00:00");
        // Asking for number "2" returns only that image, with nub and NubCount both "2" and the
        // bytes as base64.
        var images = new Belrator_PtypeImageBLL().GetPtypeImages(DbName, Ed, "2", "00001");
        Assert.Equal("2", Assert.Single(images).nub);
        Assert.Equal("2", images[0].NubCount);
        Assert.Equal(Convert.ToBase64String(new byte[] { 2, 2 }), images[0].Image);
        // An empty number lists the product's images by ascending number. Number 3, whose image is
        // null, is left out, giving 1,2.
        Assert.Equal("1,2", string.Join(",", new Belrator_PtypeImageBLL().GetPtypeImages(DbName, Ed, "", "00001").Select(i => i.nub)));
        Assert.Empty(new Belrator_PtypeImageBLL().GetPtypeImages(DbName, Ed, "", "00002"));

        UpdateRalmevelDatabase bll = new UpdateRalmevelDatabase();
        // images returns the base64 of the product's lowest-numbered image, or an empty string for
        // a product with none.
        Assert.Equal(Convert.ToBase64String(new byte[] { 1 }), bll.images(Ed, DbName, "00001"));
        Assert.Equal("", bll.images(Ed, DbName, "00002"));
        Assert.Equal("1", Column(bll.GetPTypeImage(DbName, Ed, "00001", "1"), "nub"));
        // the rows changed after a time, a number at a time, oldest first
        Assert.Equal("1,2", Column((DataTable)bll.GetRalmevelCYDatabase(Ed, "", "2", "Belrator_PtypeImage", DbName), "NubCount"));
        // With the start time equal to number 1's time, only the later rows 2 and 3 come back,
        // though the limit is 5. Number 3 appears here despite its null image, unlike in
        // GetPtypeImages.
        Assert.Equal("2,3", Column((DataTable)bll.GetRalmevelCYDatabase(Ed, "2024-05-01 00:00:00", "5", "Belrator_PtypeImage", DbName), "NubCount"));
    }

    [Fact]
    public void UpkeepFollowsTheAccountingTables()
    {
        string DbName = db.CreateDatabase("PhoneUpkeep");
        UpdateRalmevelDatabase bll = new UpdateRalmevelDatabase();
        AddImage(DbName, "00001", 1, new byte[] { 1 }, "2024-05-01 00:00:00");
        AddImage(DbName, "GONE", 1, new byte[] { 9 }, "2024-05-01 00:00:00");
        // The first pass returns "2" and leaves the table holding exactly 00001 and 00002: the
        // GONE row is gone and 00002 now has a row. A second pass finds nothing left to change and
        // returns "0".
        Assert.Equal("2", bll.UpdateRalmevelPicDatabases(DbName, Ed));
        Assert.Equal("00001,00002", Column(ManyDbUtil.GetResultBySql(DbName, "select PtypeID_ from Belrator_PtypeImage order by PtypeID_").Tables[0], "PtypeID_"));
        Assert.Equal("0", bll.UpdateRalmevelPicDatabases(DbName, Ed));

        ManyDbUtil.FastSql(DbName, "insert into Belrator_PRight(Etypeid,RightID,RState) values ('u1','00001','1'),('u1','GONE','1');"
            + "insert into Belrator_BRight(Etypeid,RightID,RState) values ('u1','00001','1'),('u1','GONE','1');"
            + "insert into Belrator_BtypeCusLode(Btypeid,Lodeid) values ('00002',1),('GONE',1)");
        // Only the product-rights row for GONE is dropped, so the count is "1".
        Assert.Equal("1", bll.UpdateRalmevelDatabases(DbName, Ed));
        Assert.Equal("00001", Column(ManyDbUtil.GetResultBySql(DbName, "select RightID from Belrator_PRight").Tables[0], "RightID"));
        // The dealer pass returns "2": afterwards the customer rights and the customer-route links
        // each keep only their known customer.
        Assert.Equal("2", bll.UpdateRalmevelDatabaseDealers(DbName, Ed));
        Assert.Equal("00001", Column(ManyDbUtil.GetResultBySql(DbName, "select RightID from Belrator_BRight").Tables[0], "RightID"));
        Assert.Equal("00002", Column(ManyDbUtil.GetResultBySql(DbName, "select Btypeid from Belrator_BtypeCusLode").Tables[0], "Btypeid"));
    }

    [Fact]
    public void PickersShowWhatTheLoginMaySeeAPageAtATime()
    {
        string DbName = db.CreateDatabase("PhonePicker");
        WeChatBaseBll bll = new WeChatBaseBll();
        // u1 may see product 00001 only, since 00002 has RState 0, while u2 may see both. u1's
        // store rights cover 00001 and its child 0000100002. Product 00002 gets NamePy SJB so that
        // the search below can match on it.
        ManyDbUtil.FastSql(DbName, "insert into Belrator_PRight(Etypeid,RightID,RState) values ('u1','00001','1'),('u1','00002','0'),('u2','00001','1'),('u2','00002','1');"
            + "insert into Belrator_BRight(Etypeid,RightID,RState) values ('u1','00001','1'),('u1','00002','1');"
            + "insert into Belrator_SRight(Etypeid,RightID,RState) values ('u1','00001','1'),('u1','0000100002','1');"
            + "update PType set NamePy='SJB' where PTypeID_='00002'");
        Func<List<Model.WeChatModel.ReturnWhere>, string> codes = l => string.Join(",", l.Select(r => r.UserCode));
        // The seventh argument is the search text, as the sjb call shows, and the last is the
        // page. Only products whose rights row has RState 1 are returned.
        Assert.Equal("P001", codes(bll.GetPtypeList(DbName, "u1", Ed, "00000", "", "", "", "", "", "0")));
        Assert.Equal("P001,P002", codes(bll.GetPtypeList(DbName, "u2", Ed, "00000", "", "", "", "", "", "0")));
        // The lowercase text "sjb" matches NamePy "SJB".
        Assert.Equal("P002", codes(bll.GetPtypeList(DbName, "u2", Ed, "00000", "", "", "sjb", "", "", "0")));
        // With two visible products, page "0" gives both, page "1" only the second, and page "2"
        // none; departments below behave the same way.
        Assert.Equal("P002", codes(bll.GetPtypeList(DbName, "u2", Ed, "00000", "", "", "", "", "", "1")));
        Assert.Empty(bll.GetPtypeList(DbName, "u2", Ed, "00000", "", "", "", "", "", "2"));
        // A login with no rights rows sees nothing, not everything.
        Assert.Empty(bll.GetPtypeList(DbName, "nobody", Ed, "00000", "", "", "", "", "", "0"));
        Assert.Equal("C002", codes(bll.GetCustomerWx(DbName, "u1", Ed, "00000", "", "南山", "", "", "0")));
        // stores: the child of a store it may see, with the store's child count
        var stores = bll.GetSTypeList(DbName, "u1", Ed, "", "0");
        Assert.Equal("S01,S0102", codes(stores));
        // Soncount is the store's number of children, here 2.
        Assert.Equal("2", stores[0].Soncount);
        Assert.Equal("D01,D02", codes(bll.GetDepartmentList(DbName, "u1", Ed, "00000", "0")));
        Assert.Equal("D02", codes(bll.GetDepartmentList(DbName, "u1", Ed, "00000", "1")));
        Assert.Empty(bll.GetStockList(DbName, "u1", Ed, "00000", "0"));
        // A bill type id returns just that type; a name text instead returns the matching types in
        // the order 4,6,8,11.
        Assert.Equal("6", Assert.Single(bll.GetBillTypeList(DbName, "u1", Ed, "6", "", "")).billtypeid);
        Assert.Equal("4,6,8,11", string.Join(",", bll.GetBillTypeList(DbName, "u1", Ed, "", "", "销售").Select(b => b.billtypeid)));
    }

    [Fact]
    public void WeChatUserGetsItsLoginRightsAndTheDaysSummary()
    {
        string DbName = db.CreateDatabase("PhoneWeChat");
        WeChatBaseBll bll = new WeChatBaseBll();
        // wx1 is bound to login u1. u1 has live Sale and Back limits and an Old limit marked
        // Deleted; u2's Sale belongs to another login.
        ManyDbUtil.FastSql(DbName, "insert into Belrator_UserWeChat(SysID,WeChatID,LoginID,Person,State) values ('s1','wx1','u1',N'王一','1');"
            + "insert into Belrator_UserLimit(Num,TypeID_,Sort,LimitType,LimitValue,Deleted) values ('2','u1','01','Sale','1','0'),('1','u1','01','Back','0','0'),('3','u1','02','Old','1','1'),('1','u2','01','Sale','1','0')");
        Assert.Equal("u1", bll.GetUserList(Ed, DbName, "wx1").LoginID);
        // An unknown WeChat id gives null, not an empty user.
        Assert.Null(bll.GetUserList(Ed, DbName, "wx9"));
        // The WeChat id is resolved to its login, and that login's undeleted limits come back by
        // Num: Back (1) before Sale (2).
        Assert.Equal("Back,Sale", string.Join(",", bll.GetALLListWeChat(Ed, DbName, "wx1").Select(l => l.LimitType)));
        Assert.Empty(bll.GetALLListWeChat(Ed, DbName, "wx9"));

        ManyDbUtil.FastSql(DbName, "insert into Belrator_BillIndex(BillNumberID,LoginId,LoginName,BillTypeID,BillDate,sumQty,sumTotal,PayMoney) values "
            + "('a','u1',N'一','4','2024-05-01 09:00:00','3','30','20'),('b','u1',N'一','8','2024-05-01','2','20',null),('c','u1',N'一','6','2024-05-01 18:00:00','1','10',''),"
            + "('d','u2',N'二','4','2024-05-02','5','50','50'),('e','u2',N'二','13','2024-05-01','9','90','90')");
        // Over the one day, u1's types 4 and 8 count as sales, 3+2=5 and 30+20=50, and type 6
        // counts as returns, 1 and 10. Collection is 20 because the null and empty PayMoney add
        // nothing. The 18:00 bill is counted, so the end date covers the whole day.
        var day = bll.GetToDayReport(Ed, DbName, "2024-05-01", "2024-05-01");
        Assert.Equal("u1,u2", string.Join(",", day.Select(r => r.loginid)));
        Assert.Equal(new[] { 5m, 50m, 1m, 10m, 20m }, new[] { day[0].saleqty, day[0].saletotal, day[0].backsaleqty, day[0].backsaletotal, day[0].CollectionBillTotal }.Select(decimal.Parse));
        // u2 is listed for its type 13 bill, which adds nothing to sales. Its type 4 bill falls on
        // the next day.
        Assert.Equal(0m, decimal.Parse(day[1].saletotal));
        // A range covering only the following days finds u2's single type 4 bill, with a sale
        // total of 50.
        Assert.Equal("50", decimal.Parse(bll.GetToDayReport(Ed, DbName, "2024-05-02", "2024-05-03").Single().saletotal).ToString("0"));
    }
}
