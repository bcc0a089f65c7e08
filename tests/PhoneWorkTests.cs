/*
 * Exercises the phone-side business classes against fresh databases. Each test calls
 * CreateDatabase for a name of its own, passes that name to every call on one class, and checks
 * results with Column, which joins a column's values with commas so that one string pins both the
 * values and their order. When the console has to see what the phone wrote, the Console helper
 * runs an IxmeRio reader, which takes no database name, against that database. All tests share the
 * fixture through the database collection, so xUnit runs them one after another and not in
 * parallel.
 */
using System;
using System.Data;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs P6 (push devices), P7 (work plans), P8 (daily reports), P24 (new products and barcodes),
/// P25 (member cards) and P26 (the value-added cart), from the phone's business classes.
/// </summary>
[Collection("database")]
public class PhoneWorkTests
{
    /// <summary>
    /// Injected by xUnit for the database collection; each test works on a database it creates
    /// under a name of its own.
    /// </summary>
    private readonly DatabaseFixture db;

    public PhoneWorkTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// What the console reads of database Name.
    /// </summary>
    private T Console<T>(string Name, Func<T> read)
    {
        // Chooses the database here, because the IxmeRio readers called through this helper are
        // given no database name of their own.
        db.Use(Name);
        try
        {
            return read();
        }
        finally
        {
            // Sits in finally so the fixture is set back to Belrator even when read throws or an
            // assertion inside it fails; otherwise later calls would still use Name.
            db.Use("Belrator");
        }
    }

    /// <summary>
    /// Both logins register the same IMIE. The first pass finds no row and calls AddPigeon, and the
    /// second takes the Exists branch and calls Update, so the console reads a single row carrying
    /// the second login's token and id.
    /// </summary>
    [Fact]
    public void ARegisteredDeviceIsUpdatedInsteadOfAdded()
    {
        string DbName = db.CreateDatabase("PhonePigeon");
        Pigeon pigeon = new Pigeon();
        foreach (string login in new[] { "00001", "00002" })
        {
            Model.Pigeon device = new Model.Pigeon { IMIE = "IMEI1", DeviceToken = "T-" + login, LoginId = login, LoginName = "业务员" };
            Assert.True(pigeon.Exists(DbName, device) ? pigeon.Update(DbName, device) : pigeon.AddPigeon(DbName, device));
        }
        DataTable devices = Console(DbName, () => new IxmeRio.Pigeon().GetPigeon());
        Assert.Equal("IMEI1/T-00002/00002", Column(devices, "IMIE") + "/" + Column(devices, "DeviceToken") + "/" + Column(devices, "LoginId"));
        // Logindate is never set on the model, so a non-empty value means the save fills it in;
        // Update for an IMIE that was never added returns false.
        Assert.NotEqual("", Column(devices, "Logindate"));
        Assert.False(pigeon.Update(DbName, new Model.Pigeon { IMIE = "IMEI9" }));
    }

    /// <summary>
    /// Fixes the employee and content so only Theme and Time differ, which lets the order and date
    /// filters below be told apart.
    /// </summary>
    private static Model.Plan Plan(string Theme, string Time)
    {
        return new Model.Plan { EmployeeID = "00001", Theme = Theme, Time = Time, Content = "内容" };
    }

    [Fact]
    public void PhonePlansAreSharedWithTheConsolePagedAndDeletedInOneList()
    {
        string DbName = db.CreateDatabase("PhonePlan");
        Plan plans = new Plan();
        int first = plans.Add(DbName, Plan("拜访", "2024-05-01 09:00:00"));
        int second = plans.Add(DbName, Plan("送货", "2024-05-03 18:30:00"));
        int third = plans.Add(DbName, Plan("收款", "2024-05-04 08:00:00"));
        // The range 2024-05-01 to 2024-05-03 takes in the 18:30 plan on its last day but leaves
        // out 2024-05-04, so the end date covers that whole day.
        Assert.Equal("拜访,送货", Column(Console(DbName, () => new IxmeRio.Belrator_Plan().GetTable("2024-05-01", "2024-05-03")), "Theme"));
        // The filter is raw SQL text; the plans at 2024-05-03 and 2024-05-04 match it.
        Assert.Equal(2, plans.GetRecordCount(DbName, "Time>='2024-05-03'"));
        // Sorted by Time desc, the order is 收款, 送货, 拜访, and the page bounds 2 and 2 pick out only
        // the middle row.
        Assert.Equal("送货", Column(plans.GetListByPage(DbName, "", "Time desc", 2, 2).Tables[0], "Theme"));

        // DeleteList takes ids joined by commas and removes the first and third plans in one call;
        // run again on the same ids, it returns false.
        Assert.True(plans.DeleteList(DbName, first + "," + third));
        Assert.Equal("送货", plans.GetModelList(DbName, "").Single().Theme);
        Assert.False(plans.Exists(DbName, first));
        Assert.False(plans.DeleteList(DbName, first + "," + third));
        // Nub is the id column; the row left is the id that Add returned for the second plan.
        Assert.Equal(second, plans.GetAllList(DbName).Tables[0].Rows[0]["Nub"]);
    }

    [Fact]
    public void DailyReportsAreAddedReadUpdatedAndDeleted()
    {
        string DbName = db.CreateDatabase("PhoneDaily");
        Daily daily = new Daily();
        // GetMaxId gives the next id and not the current one: 1 on an empty table, and the new Nub
        // plus one after an Add.
        Assert.Equal(1, daily.GetMaxId(DbName));
        int nub = daily.Add(DbName, new Model.Daily { EmployeeID = "00001", Theme = "日报", Time = "2024-05-02 18:00:00", PlanTime = "2024-05-02", Content = "拜访三家" });
        Assert.Equal(nub + 1, daily.GetMaxId(DbName));
        Model.Daily report = daily.GetModel(DbName, nub);
        // PlanTime is stored as a date, so the bare 2024-05-02 is read back with a 00:00:00 time.
        Assert.Equal("日报/2024-05-02 18:00:00/2024-05-02 00:00:00/拜访三家", report.Theme + "/" + report.Time + "/" + report.PlanTime + "/" + report.Content);
        report.Content = "拜访四家";
        // An empty PlanTime is expected to survive Update and to be read back as an empty string,
        // not as a date.
        report.PlanTime = "";
        Assert.True(daily.Update(DbName, report));
        report = daily.GetModelList(DbName, "EmployeeID='00001'").Single();
        Assert.Equal("拜访四家/", report.Content + "/" + report.PlanTime);
        Assert.Equal(1, daily.GetRecordCount(DbName, ""));

        Assert.True(daily.Delete(DbName, nub));
        // Once the row is gone, a second Delete returns false, GetModel returns null and Update
        // returns false.
        Assert.False(daily.Delete(DbName, nub));
        Assert.Null(daily.GetModel(DbName, nub));
        Assert.False(daily.Update(DbName, report));
    }

    [Fact]
    public void ProductsAndBarcodesFromThePhoneGetTheirIdsAndAnUsedBarcodeIsRefused()
    {
        string DbName = db.CreateDatabase("PhonePtype");
        InsertPtype insert = new InsertPtype();
        // A body without ParID_ adds a class under the root, and the reply is its new PTypeID_,
        // 00003, after the two products already present; the unknown Nothing key does not stop the
        // insert.
        Assert.Equal("00003", insert.GetList(DbName, "{\"UserCode\":\"C1\",\"FullName\":\"配件类\",\"Nothing\":\"x\"}"));
        // A child's id is the parent's id followed by a five-digit sequence, and the parent's
        // Sonnum goes from 0 to 1, as the query below checks.
        Assert.Equal("0000300001", insert.GetList(DbName, "{\"ParID_\":\"00003\",\"UserCode\":\"P003\",\"FullName\":\"手机C\",\"BarCode\":\"6901\"}"));
        DataTable rows = ManyDbUtil.GetResultBySql(DbName, "select PTypeID_,Sonnum,FullName from PType where ParID_ in ('00000','00003') order by PTypeID_").Tables[0];
        Assert.Equal("00001,00002,00003,0000300001/0,0,1,0", Column(rows, "PTypeID_") + "/" + Column(rows, "Sonnum"));

        // Refusals come back as codes in place of an id: 1 for a parent that does not exist, 2 for
        // a barcode already in use, 3 for a UserCode already in use.
        Assert.Equal("1", insert.GetList(DbName, "{\"ParID_\":\"00009\",\"UserCode\":\"P009\"}"));
        Assert.Equal("2", insert.GetList(DbName, "{\"UserCode\":\"P004\",\"BarCode\":\"6901\"}"));
        Assert.Equal("3", insert.GetList(DbName, "{\"UserCode\":\"P003\"}"));

        // UpdatePtype answers 0 on success. 6902, once given to 00001, is refused for 00002, as is
        // 6901, which 0000300001 already holds. The insert check below also sees 6902, and an
        // unknown product gives 1.
        Assert.Equal("0", insert.UpdatePtype(DbName, "{\"PTypeID_\":\"00001\",\"FullBarCode\":\"6902\",\"ColorID\":\"red\"}"));
        Assert.Equal("2", insert.UpdatePtype(DbName, "{\"PTypeID_\":\"00002\",\"FullBarCode\":\"6902\"}"));
        Assert.Equal("2", insert.UpdatePtype(DbName, "{\"PTypeID_\":\"00002\",\"FullBarCode\":\"6901\"}"));
        Assert.Equal("2", insert.GetList(DbName, "{\"UserCode\":\"P005\",\"BarCode\":\"6902\"}"));
        Assert.Equal("1", insert.UpdatePtype(DbName, "{\"PTypeID_\":\"00009\",\"FullBarCode\":\"6903\"}"));
        // PTypeBarCode holds a single row, the one from the successful UpdatePtype, along with its
        // ColorID.
        Assert.Equal("00001/red", Column(ManyDbUtil.GetResultBySql(DbName, "select PTypeID_+'/'+ColorID as Row from PTypeBarCode").Tables[0], "Row"));
    }

    [Fact]
    public void MemberCardsAreNumberedAndACardNumberIsUsedOnce()
    {
        string DbName = db.CreateDatabase("PhoneVip");
        InsertVipCardBLL cards = new InsertVipCardBLL();
        // Each card's reply is the next five-digit VipCardID. A repeated VipCardNO gives 1 and
        // adds nothing, which is why the query below finds two rows.
        Assert.Equal("00001", cards.InsertVipCard(DbName, "标准版", new Model.InsertVip { VipCardNO = "V100", VipPerson = "王一", VipTel = "138" }));
        Assert.Equal("00002", cards.InsertVipCard(DbName, "标准版", new Model.InsertVip { VipCardNO = "V101", VipPerson = "李二" }));
        Assert.Equal("1", cards.InsertVipCard(DbName, "标准版", new Model.InsertVip { VipCardNO = "V100", VipPerson = "张三" }));
        DataTable rows = ManyDbUtil.GetResultBySql(DbName, "select VipCardID,VipPerson,VipTel from VipCardInfo order by VipCardID").Tables[0];
        // The second card never set VipTel, so its entry is empty and leaves a trailing comma.
        Assert.Equal("王一,李二/138,", Column(rows, "VipPerson") + "/" + Column(rows, "VipTel"));
    }

    [Fact]
    public void TheCartHoldsAProductOnceAndIsEmptied()
    {
        string DbName = db.CreateDatabase("PhoneCart");
        PtypeCollectionBLL cart = new PtypeCollectionBLL();
        // A login may hold a product only once, so the repeated add returns false, but another
        // login can hold the same product.
        Assert.True(cart.AddBelrator_PtypeCollection(DbName, "标准版", new Model.Belrator_PtypeCollectionEntity { LoginId = "u1", Ptypeid_ = "00002" }));
        Assert.True(cart.AddBelrator_PtypeCollection(DbName, "标准版", new Model.Belrator_PtypeCollectionEntity { LoginId = "u1", Ptypeid_ = "00001" }));
        Assert.False(cart.AddBelrator_PtypeCollection(DbName, "标准版", new Model.Belrator_PtypeCollectionEntity { LoginId = "u1", Ptypeid_ = "00002" }));
        Assert.True(cart.AddBelrator_PtypeCollection(DbName, "标准版", new Model.Belrator_PtypeCollectionEntity { LoginId = "u2", Ptypeid_ = "00002" }));
        // Rows come back in the order they were added here, each with the product's FullName and a
        // filled Createdate.
        DataTable rows = cart.GetPtypeCollection(DbName, "标准版", "LoginId='u1'");
        Assert.Equal("00002,00001/手机B,手机A", Column(rows, "Ptypeid_") + "/" + Column(rows, "FullName"));
        Assert.NotEqual("", Column(rows, "Createdate").Split(',')[0]);

        // Delete removes every row of the login and returns false when nothing is left to delete;
        // the other login's row stays.
        Assert.True(cart.DeleteBelrator_PtypeCollection(DbName, "标准版", "u1"));
        Assert.Empty(cart.GetPtypeCollection(DbName, "标准版", "LoginId='u1'").Rows);
        Assert.False(cart.DeleteBelrator_PtypeCollection(DbName, "标准版", "u1"));
        Assert.Equal("u2", Column(cart.GetPtypeCollection(DbName, "标准版", ""), "LoginId"));
    }
}
