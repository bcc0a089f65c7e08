/*
 * Exercises the phone-bill header and line tables, then follows bills through submission, audit,
 * acceptance and posting with SubmitBill and BillPosting, checking BillIndex, BillDetail and
 * Stock_HH as it goes. Each test asks the shared fixture for a database of its own and passes that
 * name on every call, so rows from one test never reach another. AddBill writes a header and its
 * lines in one step, and Stock reads back one warehouse quantity. Within a test the order of calls
 * matters: later assertions read the state left by earlier submits, audits and deletes.
 */
using System;
using System.Data;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;

/// <summary>
/// Jobs P16 (phone bills and their lines), P19 (goods inspection and acceptance) and P20 (submit,
/// audit and post bills into the accounting tables).
/// </summary>
[Collection("database")]
public class BillTests
{
    /// <summary>
    /// Supplied by xUnit for the "database" collection; CreateDatabase gives each test its own
    /// named database.
    /// </summary>
    private readonly DatabaseFixture db;
    /// <summary>
    /// xUnit builds a new BillTests for every test, so these objects are fresh each time, and none
    /// of them is tied to a database because the name travels with every call.
    /// </summary>
    private readonly Belrator_BillIndex bills = new Belrator_BillIndex();
    private readonly Belrator_BillIndex_List lines = new Belrator_BillIndex_List();
    private readonly SubmitBill submit = new SubmitBill();

    public BillTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// A phone bill of a type with one line per product "id:qty" in warehouse KTypeID.
    /// </summary>
    private int AddBill(string DbName, string BillNumberID, string BillTypeID, string KTypeID, string OrderCode, params string[] items)
    {
        // Header totals are fixed at quantity 3 and total 300 whatever the items are; the submit
        // test later finds Qty=3 in BillIndex from these values. The returned int is the header
        // key that GetModel takes.
        int num = bills.Add(DbName, new Model.Belrator_BillIndex
        {
            BillNumberID = BillNumberID, BillCode = "C-" + BillNumberID, BillTypeID = BillTypeID, BillDate = "2024-05-01",
            BTypeID_ = "00001", ETypeID_ = "00001", KTypeID_ = KTypeID, sumQty = "3", sumTotal = "300", State = "0", OrderCode = OrderCode
        }, "标准版");
        foreach (string item in items)
        {
            // Each item must be "product:qty"; without a colon p[1] throws. DistTotal appends two
            // zeros to the quantity text, so "2" gives "200", which matches the fixed price of
            // 100.
            string[] p = item.Split(':');
            lines.Add("标准版", DbName, new Model.Belrator_BillIndex_List
            {
                BillNumberID = BillNumberID, PTypeID_ = p[0], KTypeID_ = KTypeID, PDAQty = p[1], PDAPrice = "100", DistTotal = p[1] + "00"
            });
        }
        return num;
    }

    private static decimal Stock(string DbName, string KTypeID, string PTypeID)
    {
        // Reads the first row only; if the warehouse and product pair has no Stock_HH row, Rows[0]
        // throws.
        return Convert.ToDecimal(ManyDbUtil.GetResultBySql(DbName, "select Qty from Stock_HH where KTypeID_='" + KTypeID + "' and PTypeID_='" + PTypeID + "'").Tables[0].Rows[0][0]);
    }

    [Fact]
    public void BillWithTwoLinesIsAddedPagedAndReadBack()
    {
        string DbName = db.CreateDatabase("Bill1");
        int num = AddBill(DbName, "XS001", "4", "00001", null, "00001:2", "00002:1");
        // A second header with no lines gives the count, paging and delete checks a second row to
        // work with.
        AddBill(DbName, "XS002", "4", "00001", null);
        Assert.True(bills.Exists(DbName, "XS001"));
        Assert.Equal(2, bills.GetRecordCount(DbName, "BillTypeID='4'"));
        // Ordered by BillNumberID, the arguments 2 and 2 are expected to select only the second
        // bill, XS002.
        Assert.Equal("XS002", Assert.Single(bills.GetListByPage(DbName, "", "BillNumberID", 2, 2).Tables[0].Rows.Cast<DataRow>())["BillNumberID"]);
        Model.Belrator_BillIndex model = bills.GetModel(DbName, num);
        Assert.Equal("C-XS001", model.BillCode);
        model.Comment = "changed";
        Assert.True(bills.Update(DbName, model));
        Assert.Equal("changed", bills.GetModelList(DbName, "BillNumberID='XS001'").Single().Comment);
        Assert.Equal("0", bills.gETsTATE(DbName, "XS001"));
        Assert.Equal("00001", bills.GetDtypeId(DbName, "00001"));
        // Expected to report 1 for the one bill that matches XS001.
        Assert.Equal(1, bills.UpdateBill(DbName, "XS001", new byte[] { 1, 2, 3 }));

        var read = lines.GetModelList(DbName, "BillNumberID='XS001'");
        Assert.Equal(new[] { "00001", "00002" }, read.Select(l => l.PTypeID_));
        Assert.Equal("2", lines.GetModel(DbName, read[0].Num).PDAQty);
        // GetMaxId is expected to be one past the highest line Num, so the second line's Num plus
        // one.
        Assert.Equal(read[1].Num + 1, lines.GetMaxId(DbName));
        Assert.True(bills.Delete(DbName, "XS002"));
        Assert.Single(bills.GetAllList(DbName).Tables[0].Rows.Cast<DataRow>());
    }

    [Fact]
    public void SubmittedBillReachesTheAccountingTablesOnceAndPostsWhenAudited()
    {
        string DbName = db.CreateDatabase("Bill2");
        BillPosting posting = new BillPosting();
        AddBill(DbName, "XS001", "4", "00001", null, "00001:2", "00002:1");
        // Before submission the data check passes because both products are known, but the
        // accounting tables hold no bill code yet.
        Assert.True(posting.ifDataTrue(DbName, "标准版", "XS001", "4"));
        Assert.False(posting.IfEXistsBillcode(DbName, "标准版", "XS001", "4"));

        Assert.True(submit.IsSubmitBill(DbName, "XS001", "4", "标准版", "img"));
        // A second submit of the same bill is refused, so the accounting tables get it once.
        Assert.False(submit.IsSubmitBill(DbName, "XS001", "4", "标准版", "img"));
        // One BillDetail row per phone line, and one draft header of type 4 whose Qty of 3 is the
        // sumQty written by AddBill.
        Assert.Equal(2, Convert.ToInt32(submit.exswl(DbName, "select count(1) from BillDetail").Rows[0][0]));
        Assert.Equal(1, Convert.ToInt32(submit.exswl(DbName, "select count(1) from BillIndex where VchType=4 and Draft=1 and Qty=3").Rows[0][0]));
        Assert.True(submit.GetDaata(DbName, "XS001"));
        Assert.True(posting.IfEXistsBillcode(DbName, "标准版", "XS001", "4"));
        // After submission the phone bill's state moves from "0" to "1".
        Assert.Equal("1", bills.gETsTATE(DbName, "XS001"));

        // not audited yet: nothing moves
        string vchcode = submit.GerVchcodeById(DbName, "XS001");
        // Checked is still unset, so the audit check fails, Posting returns nothing and stock
        // stays at 100.
        Assert.False(submit.IsAuditingBill(DbName, "XS001", "4", ""));
        Assert.Empty(submit.Posting(DbName, vchcode).Rows);
        Assert.Equal(100m, Stock(DbName, "00001", "00001"));

        // Marks the submitted header audited by setting Checked directly in BillIndex.
        ManyDbUtil.FastSql(DbName, "update BillIndex set Checked=1");
        Assert.True(submit.IsAuditingBill(DbName, "XS001", "4", ""));
        // Posting after audit returns one row per line: 100 less the 2 units gives 98 for product
        // 00001, and product 00002 is expected at -1 after its one unit.
        Assert.Equal(2, submit.FZNETPosting(DbName, "XS001").Rows.Count);
        Assert.Equal(98m, Stock(DbName, "00001", "00001"));
        Assert.Equal(-1m, Stock(DbName, "00001", "00002"));
        // Posting the same voucher again returns no rows and leaves 98, so an audited bill is not
        // posted twice.
        Assert.Empty(submit.Posting(DbName, vchcode).Rows);
        Assert.Equal(98m, Stock(DbName, "00001", "00001"));
    }

    [Fact]
    public void AcceptedDeliveryPostsAndAReturnPostsAgainstIt()
    {
        string DbName = db.CreateDatabase("Bill3");
        // A delivery of type 41 with 5 units of product 00001 into warehouse 00002.
        AddBill(DbName, "DH001", "41", "00002", null, "00001:5");
        Assert.True(submit.IsSubmitBill(DbName, "DH001", "41", "标准版", ""));
        string vchcode = submit.GerVchcodeById(DbName, "DH001");
        // The acceptance bill YH001 has no lines; its OrderCode ties it to the delivery's voucher
        // code.
        AddBill(DbName, "YH001", "99", "00002", vchcode);
        // Before acceptance HHPosting finds nothing and the acceptance check is false, while YH001
        // can still be submitted.
        Assert.Empty(submit.HHPosting(DbName, vchcode, "标准版").Rows);
        Assert.False(bills.Ifyanhuobyvchcode(DbName, vchcode));
        Assert.True(submit.YANHUOIsSubmitBill(DbName, "YH001", "99"));

        Assert.True(bills.yanshousql(DbName, "标准版", vchcode, "2024-05-02", "YS001", "00001", "00001", "00001", "00002", "00001", "00001", "", "", "", "", "", "", "", "5", "500"));
        // A second acceptance against the same voucher is refused even under a new code.
        Assert.False(bills.yanshousql(DbName, "标准版", vchcode, "2024-05-02", "YS002", "00001", "00001", "00001", "00002", "00001", "00001", "", "", "", "", "", "", "", "5", "500"));
        Assert.True(bills.Ifyanhuobyvchcode(DbName, vchcode));
        Assert.False(submit.YANHUOIsSubmitBill(DbName, "YH001", "99"));
        // After acceptance HHPosting returns exactly one row, carrying the delivered 5 as
        // StockQty.
        Assert.Equal(5m, Convert.ToDecimal(Assert.Single(submit.HHPosting(DbName, vchcode, "标准版").Rows.Cast<DataRow>())["StockQty"]));

        // a return of one against the delivery, by branch S1 and employee 00002, posts at once
        AddBill(DbName, "TH001", "6", "00002", null, "00001:1");
        Assert.True(submit.FZPosting(DbName, "S1", vchcode, "1", "00002", "标准版", "TH001"));
        // Repeating the return with the same bill code is refused.
        Assert.False(submit.FZPosting(DbName, "S1", vchcode, "1", "00002", "标准版", "TH001"));
        Assert.Equal(6m, Stock(DbName, "00002", "00001"));
        Assert.True(submit.fzGetDaata(DbName, "TH001"));
        // fzGetDaata is true for the return posted by FZPosting and false for the delivery that
        // went through IsSubmitBill.
        Assert.False(submit.fzGetDaata(DbName, "DH001"));
        // The posted return header records the branch, the employee and the delivery's voucher in
        // OldVchcode.
        Assert.Equal(1, Convert.ToInt32(submit.exswl(DbName, "select count(1) from BillIndex where STypeID_='S1' and ETypeID_='00002' and OldVchcode=" + vchcode).Rows[0][0]));
    }

    [Fact]
    public void MissingBillsWrongDataStorageLocationsAndStockTakesAreRefused()
    {
        string DbName = db.CreateDatabase("Bill4");
        BillPosting posting = new BillPosting();
        // a bill code that does not exist, or exists under another type
        AddBill(DbName, "XS001", "4", "00001", null, "00001:1");
        Assert.False(submit.IsSubmitBill(DbName, "NONE", "4", "标准版", ""));
        // XS001 exists only as type 4, so asking for it as type 6 is refused.
        Assert.False(submit.IsSubmitBill(DbName, "XS001", "6", "标准版", ""));
        // XS001 was never submitted, so no accounting data is found for it.
        Assert.False(submit.GetDaata(DbName, "XS001"));
        // Unknown codes give an empty string, an empty table or false rather than an exception.
        Assert.Equal("", submit.GerVchcodeById(DbName, "NONE"));
        Assert.Empty(submit.FZNETPosting(DbName, "NONE").Rows);
        Assert.False(submit.FZPosting(DbName, "S1", "1", "1", "00001", "标准版", "NONE"));
        // bill data: no lines, or a product the accounting set does not have
        AddBill(DbName, "XS002", "4", "00001", null);
        AddBill(DbName, "XS003", "4", "00001", null, "00001:1", "09999:1");
        // Each is refused for a different reason: no lines, an unknown product, and a type that
        // does not match the bill.
        Assert.False(posting.ifDataTrue(DbName, "标准版", "XS002", "4"));
        Assert.False(posting.ifDataTrue(DbName, "标准版", "XS003", "4"));
        Assert.False(posting.ifDataTrue(DbName, "标准版", "XS001", "6"));
        // storage locations of a warehouse
        Assert.True(submit.GetCargoCheckDaata(DbName, "00001", "A-01"));
        // A-01 is expected under warehouse 00001 but not under 00002.
        Assert.False(submit.GetCargoCheckDaata(DbName, "00002", "A-01"));
        // the stock-take of warehouse 00001 on 2024-03-01 from 8:00 to 18:00
        GetStockPDState pd = new GetStockPDState();
        // Only a time inside that window and that warehouse returns true; a later time or another
        // warehouse returns false.
        Assert.True(pd.StockPDState(DbName, "标准版", "00001", "2024-03-01 12:00:00"));
        Assert.False(pd.StockPDState(DbName, "标准版", "00001", "2024-03-01 19:00:00"));
        Assert.False(pd.StockPDState(DbName, "标准版", "00002", "2024-03-01 12:00:00"));
    }
}
