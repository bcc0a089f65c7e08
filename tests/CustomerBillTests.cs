/*
 * Checks customer-card bills and customer stock bills, each a header table with a line table, all
 * filled from models built by the Bill and Line helpers. Lines are tied to their header only by
 * BillNumberID, so deleting a customer's reservation through Belrator_BillIndex is expected to
 * remove the card lines as well. The last test links stock bills to accounting bills through
 * OrderCode, which holds a BillIndex voucher code. Each test works in a database of its own.
 */
using System;
using System.Data;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;

/// <summary>
/// Jobs P17 (customer-card bills and reservations) and P18 (customer stock bills), both added from
/// phone bills.
/// </summary>
[Collection("database")]
public class CustomerBillTests
{
    private readonly DatabaseFixture db;

    public CustomerBillTests(DatabaseFixture db)
    {
        this.db = db;
    }

    private static Model.Belrator_BillIndex Bill(string BillNumberID, string BTypeID, string OrderCode)
    {
        // Every bill is of type 4 with fixed totals of 3 and 300; LoginDate is text here and the
        // card model reads it back as a DateTime.
        return new Model.Belrator_BillIndex
        {
            BillNumberID = BillNumberID, BillCode = "C-" + BillNumberID, BillTypeID = "4", BillDate = "2024-05-01", LoginDate = "2024-05-01 08:30:00",
            BTypeID_ = BTypeID, ETypeID_ = "00001", sumQty = "3", sumTotal = "300", State = "0", OrderCode = OrderCode
        };
    }

    private static Model.Belrator_BillIndex_List Line(string BillNumberID, string PTypeID, string Qty)
    {
        // Lines carry no warehouse or DistTotal; quantity and price are text.
        return new Model.Belrator_BillIndex_List { BillNumberID = BillNumberID, PTypeID_ = PTypeID, UnitID_ = "1", UintName = "个", PDAQty = Qty, PDAPrice = "100" };
    }

    [Fact]
    public void CardBillIsReadUpdatedPagedAndItsReservationFoundAndDeleted()
    {
        string DbName = db.CreateDatabase("Card1");
        Belrator_CusCard cards = new Belrator_CusCard();
        Belrator_CusCard_list lines = new Belrator_CusCard_list();
        Belrator_BillIndex bills = new Belrator_BillIndex();
        // Add returns the header key that GetModel takes.
        int num = cards.Add(DbName, Bill("KK001", "00001", null));
        cards.Add(DbName, Bill("KK002", "00002", null));
        lines.Add(DbName, Line("KK001", "00001", "2"));
        lines.Add(DbName, Line("KK001", "00002", "1"));

        Model.Belrator_CusCard card = cards.GetModel(DbName, num);
        Assert.Equal("C-KK001", card.BillCode);
        Assert.Equal(new DateTime(2024, 5, 1, 8, 30, 0), card.LoginDate);
        card.Comment = "changed";
        Assert.True(cards.Update(DbName, card));
        Assert.Equal("changed", cards.GetModelList(DbName, "BillNumberID='KK001'").Single().Comment);
        Assert.Equal("0", cards.gETsTATE(DbName, "KK001"));
        // Ordered by BillNumberID, the arguments 2 and 2 select only the second card, KK002.
        Assert.Equal("KK002", Assert.Single(cards.GetListByPage(DbName, "", "BillNumberID", 2, 2).Tables[0].Rows.Cast<DataRow>())["BillNumberID"]);

        var read = lines.GetModelList(DbName, "BillNumberID='KK001'");
        Assert.Equal(new[] { "00001", "00002" }, read.Select(l => l.PTypeID_));
        read[0].PDAQty = "5";
        Assert.True(lines.Update(DbName, read[0]));
        Assert.Equal("5", lines.GetModel(DbName, read[0].Num).PDAQty);
        // GetMaxId is expected to be one past the highest line Num.
        Assert.Equal(read[1].Num + 1, lines.GetMaxId(DbName));

        // the customer's reservation is the lines of its card bills
        Assert.True(bills.Btypecardexists(DbName, "00001"));
        // Quantities come back in line order, and the first shows the updated 5.
        Assert.Equal(new[] { "5", "1" }, bills.GetBtypecard(DbName, "00001").Select(d => d.Qty));
        Assert.True(bills.BtypecardDelete(DbName, "00001"));
        Assert.False(bills.Btypecardexists(DbName, "00001"));
        // Deleting the reservation also removed KK001's lines, while card KK002 is untouched.
        Assert.False(lines.Exists(DbName, "KK001"));
        Assert.True(cards.Exists(DbName, "KK002"));
        Assert.True(cards.Delete(DbName, "KK002"));
        Assert.Equal(0, cards.GetRecordCount(DbName, ""));
    }

    [Fact]
    public void StockBillIsReadUpdatedPagedAndDeleted()
    {
        string DbName = db.CreateDatabase("StockBill1");
        belrator_cusstock stocks = new belrator_cusstock();
        belrator_cusstock_list lines = new belrator_cusstock_list();
        // The OrderCode values "1" and "2" refer to accounting vouchers.
        int num = stocks.Add(DbName, Bill("KC001", "00001", "1"));
        stocks.Add(DbName, Bill("KC002", "00001", "2"));
        lines.Add(DbName, Line("KC001", "00001", "2"));
        lines.Add(DbName, Line("KC001", "00002", "1"));

        Model.belrator_cusstock stock = stocks.GetModel(DbName, num);
        Assert.Equal(3m, decimal.Parse(stock.sumQty));
        stock.State = "1";
        Assert.True(stocks.Update(DbName, stock));
        Assert.Equal("1", stocks.gETsTATE(DbName, "KC001"));
        // Filtered by customer and ordered by Num descending, page 2 of size 2 holds the older
        // bill, KC001.
        Assert.Equal("KC001", Assert.Single(stocks.GetListByPage(DbName, "BTypeID_='00001'", "Num desc", 2, 2).Tables[0].Rows.Cast<DataRow>())["BillNumberID"]);

        var read = lines.GetModelList(DbName, "BillNumberID='KC001'");
        read[1].PDAQty = "7";
        Assert.True(lines.Update(DbName, read[1]));
        Assert.Equal(7m, decimal.Parse(lines.GetModel(DbName, read[1].Num).PDAQty));
        // DeleteList takes the line Nums joined by commas, e.g. "3,4", and here removes both KC001
        // lines.
        Assert.True(lines.DeleteList(DbName, read[0].Num + "," + read[1].Num));
        Assert.False(lines.Exists(DbName, "KC001"));
        Assert.True(stocks.Delete(DbName, num));
        Assert.Equal("KC002", stocks.GetModelList(DbName, "").Single().BillNumberID);
    }

    [Fact]
    public void UnknownBillsAndTheStockBillChecksOfAnAccountingBill()
    {
        string DbName = db.CreateDatabase("StockBill2");
        belrator_cusstock stocks = new belrator_cusstock();
        Assert.False(stocks.Exists(DbName, "NONE"));
        Assert.False(new Belrator_CusCard().Exists(DbName, "NONE"));
        // An unknown Num gives null instead of throwing.
        Assert.Null(stocks.GetModel(DbName, 99));

        // accounting bill 1 is a posted sales bill of type 11; a draft of type 4 is added
        ManyDbUtil.FastSql(DbName, "insert into BillIndex(VchType,Number,Draft) values (4,'XS-003',1)");
        // The draft's voucher code is read back as the highest Vchcode just inserted.
        string draft = ManyDbUtil.GetResultBySql(DbName, "select max(Vchcode) from BillIndex").Tables[0].Rows[0][0].ToString();
        // The bill must match both type and voucher; the wrong type or an unknown voucher gives
        // false.
        Assert.True(stocks.ifztExists(DbName, "标准版", "11", "1"));
        Assert.False(stocks.ifztExists(DbName, "标准版", "6", "1"));
        Assert.False(stocks.ifztExists(DbName, "标准版", "4", "999"));
        // The posted bill 1 passes ifoverExists, while the draft does not.
        Assert.True(stocks.ifoverExists(DbName, "标准版", "11", "1"));
        Assert.False(stocks.ifoverExists(DbName, "标准版", "4", draft));

        Assert.False(stocks.ifusedExists(DbName, "标准版", "11", "1"));
        stocks.Add(DbName, Bill("KC001", "00001", "1"));
        // Once a stock bill has OrderCode 1, bill 1 counts as used; the wrong type or the draft
        // stays false.
        Assert.True(stocks.ifusedExists(DbName, "标准版", "11", "1"));
        Assert.False(stocks.ifusedExists(DbName, "标准版", "6", "1"));
        Assert.False(stocks.ifusedExists(DbName, "标准版", "4", draft));
    }
}
