/*
 * Checks the sales reports against a database filled once by Bills() and cached in a static field,
 * so every test after the first reuses the same rows and none may change them. The product-sales
 * test instead reads the configured Belrator database. Bill() builds one SQL batch per bill: it
 * inserts the index row, captures its identity, then inserts one detail row per colon-separated
 * line. N parses the report values, which come back as strings, into invariant-culture decimals so
 * they compare exactly.
 */
using System;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;

/// <summary>
/// Jobs P30 (sales detail), P31 (requisition tracking), P32 (sales by product and by warehouse),
/// P33 (sales by customer) and P36 (sales-order goods), on the accounting stand-in's sample rows
/// and a few bills of their own.
/// </summary>
[Collection("database")]
public class SaleReportTests
{
    /// <summary>
    /// The shared fixture of the "database" collection; xUnit runs the tests of one collection one
    /// after another, never in parallel.
    /// </summary>
    private readonly DatabaseFixture db;

    public SaleReportTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Name of the database Bills() built. It is null until the first call and static because xUnit
    /// creates a new instance for every test.
    /// </summary>
    private static string bills;

    /// <summary>
    /// Posted bills of May 2024 (sales W1 split by colour, return W2, retail R1), one of June (W3), a draft
    /// (W4), two requisitions (Q1 audited, Q2) and two sales orders with lines and colour stock.
    /// </summary>
    private string Bills()
    {
        // A later test gets the database the first test built, so every assertion in this class
        // must hold for the same rows.
        if (bills != null)
        {
            return bills;
        }
        string DbName = db.CreateDatabase("SaleReport");
        // Registers names for bill types 1 and 230; the requisition test reads the name of type
        // 230 back as BillTypeName.
        ManyDbUtil.FastSql(DbName, "insert into VchTypes(VchType,VchName,StockMode) values (1,N'零售单',-1),(230,N'门店订货单',0)");
        // W1 totals a quantity of 2 + 1 + 1 = 4 and an amount of 200 + 100 + 300 = 600, which are
        // the first customer's figures in the customer-sales test.
        Bill(DbName, "W1", 4, "2024-05-01", "00001", "00001", 0, "00001:R:M:2:200:160", "00001:B:M:1:100:80", "00002:::1:300:250");
        Bill(DbName, "W2", 6, "2024-05-10", "00002", "00002", 0, "00002:::1:300:250");
        Bill(DbName, "W3", 4, "2024-06-01", "00002", "00001", 0, "00001:::5:500:400");
        // W4 is a draft; no posted-bill report in these tests returns it.
        Bill(DbName, "W4", 4, "2024-05-05", "00001", "00001", 1, "00001:::9:900:720");
        Bill(DbName, "R1", 1, "2024-05-02", "00002", "00001", 0, "00001:R:L:1:120:80");
        // A null customer concatenates as an empty string, so the requisitions carry BTypeID_ ''.
        Bill(DbName, "Q1", 230, "2024-05-03", null, "00001", 0, "00001:R:M:3:300:0", "00001:R:L:2:200:0");
        Bill(DbName, "Q2", 230, "2024-05-20", null, "00002", 0, "00002:::1:200:0");
        // Q1 alone is set Checked=1, and its SaveDate of 05-04 falls outside the 05-05 to 05-31
        // save-date range that Q2 (05-21) matches. RetailPrice 150 is set on every detail row, so
        // Q1's lines of 3 and 2 give RetailTotal 450 and 300. Order 11 sums to a quantity of 4 + 1
        // = 5 with 2 + 1 = 3 delivered and a total of 500. The extra stock row puts 3 red M of
        // product 00001 in warehouse 00002.
        ManyDbUtil.FastSql(DbName, "update BillIndex set Checked=1,KTypeID_='00001',KTypeID2_='00002',InputNo='00001',InputNo1='00002',SaveDate='2024-05-04',STypeID_='0000100001' where Number='Q1';"
            + "update BillIndex set SaveDate='2024-05-21' where Number='Q2';update BillDetail set RetailPrice=150;"
            + "insert into OrderIndex(Vchcode,VchType,Date_,JHDate,BTypeID_,KTypeID_) values (11,8,'2024-05-01','2024-05-10','00001','00001'),(12,8,'2024-05-15','2024-06-10','00002','00002');"
            + "insert into OrderDetail(Vchcode,PTypeID_,ColorID,SizeID,Qty,ToQty,Total) values (11,'00001','R','M',4,2,400),(11,'00001','B','M',1,1,100),(12,'00002',null,null,2,0,400);"
            + "insert into Stock_HH(KTypeID_,PTypeID_,ColorID,SizeID,Qty,AveTotal) values ('00002','00001','R','M',3,240)");
        // Caches the name and returns it in one step.
        return bills = DbName;
    }

    /// <summary>
    /// A bill with lines "product:colour:size:qty:total:cost".
    /// </summary>
    private static void Bill(string DbName, string Number, int VchType, string Date, string BTypeID, string ETypeID, int Draft, params string[] lines)
    {
        // @@IDENTITY picks up the Vchcode of the index row just inserted, so each detail row below
        // joins to its bill.
        string sql = "declare @v int;insert into BillIndex(VchType,Date_,Number,BTypeID_,ETypeID_,Draft) values (" + VchType + ",'" + Date + "','" + Number + "','" + BTypeID + "','" + ETypeID + "'," + Draft + ");select @v=@@IDENTITY;";
        // Each line splits into six fields: product, colour, size, qty, total and cost. An empty
        // colour or size is stored as ''. Every detail row gets warehouse 00001 and price 100.
        foreach (string[] l in lines.Select(l => l.Split(':')))
        {
            sql += "insert into BillDetail(Vchcode,PTypeID_,KTypeID_,ColorID,SizeID,Qty,Price,Total,CostTotal) values (@v,'" + l[0] + "','00001','" + l[1] + "','" + l[2] + "'," + l[3] + ",100," + l[4] + "," + l[5] + ");";
        }
        // Everything is sent as one batch because the T-SQL variable @v exists only within the
        // batch that declares it.
        ManyDbUtil.FastSql(DbName, sql);
    }

    /// <summary>
    /// The invariant culture makes "600.01" parse with a dot whatever the machine's locale.
    /// </summary>
    private static decimal[] N(params string[] values)
    {
        return values.Select(v => decimal.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
    }

    [Fact]
    public void ProductSalesAreFilteredByProductOrEmployeeAndDatesAndOtherwisePaged()
    {
        GetPTypeSaleReport bll = new GetPTypeSaleReport();
        // Uses the configured database and its sample rows, not Bills(). Filtering on product
        // 00001 with no dates gives one row of 3 for 300.
        var byProduct = bll.GetList("标准版", null, null, null, null, null, "00001", null, null, 1, "10", null, null, null, null, null, "Belrator");
        var p = Assert.Single(byProduct);
        Assert.Equal(N("3", "300"), N(p.Qty, p.Total));
        // Limiting the dates to May cuts product 00001 down to a quantity of 2.
        Assert.Equal(N("2"), N(Assert.Single(bll.GetList("标准版", null, null, "2024-05-01", "2024-05-31", null, "00001", null, null, 1, "10", null, null, null, null, null, "Belrator")).Qty));
        var byEmployee = bll.GetList("标准版", null, null, null, null, null, null, "00001", null, 1, "10", null, null, null, null, null, "Belrator");
        // Orders by product so the two quantities compare in a fixed order, then appends the
        // largest total.
        Assert.Equal(N("2", "3", "600.01"), N(byEmployee.OrderBy(r => r.PTypeID_).Select(r => r.Qty).Concat(new[] { byEmployee.Max(r => r.Total) }).ToArray()));
        // With a page size of "2", page 2 of May holds only product 00002.
        var page2 = bll.GetList("标准版", null, null, "2024-05-01", "2024-05-31", null, null, null, null, 2, "2", null, null, null, null, null, "Belrator");
        Assert.Equal("00002", Assert.Single(page2).PTypeID_);
        Assert.Equal("00002", Assert.Single(bll.GetList("标准版", "02", null, null, null, null, null, null, null, 1, "10", null, null, null, null, null, "Belrator")).PTypeID_);
        var store = bll.GetList("标准版", null, null, "2024-05-01", "2024-05-31", "00001", null, null, null, 1, "10", null, null, null, null, null, "Belrator");
        Assert.Equal(N("10", "5"), N(store.OrderBy(r => r.PTypeID_).Select(r => r.Qty).ToArray()));
        var stock = bll.GetStockList("标准版", null, null, "2024-05-01", "2024-05-31", "00001", null, null, null, 1, "10", null, null, null, null, null, null, "Belrator");
        // GetStockList returns the same quantities as GetList, but its order is not asserted, so
        // they are sorted before the comparison.
        Assert.Equal(N("5", "10"), N(stock.Select(r => r.Qty).ToArray()).OrderBy(x => x));
    }

    [Fact]
    public void SalesDetailSplitsWholesaleFromRetailAndApparelByColourAndSize()
    {
        string DbName = Bills();
        GetSaleDetailReport bll = new GetSaleDetailReport();
        var may = bll.GetList("标准版", null, null, "2024-05-01", "2024-05-31", null, null, null, null, "0", null, null, null, null, DbName);
        // The bill of 05-10 comes before the bill of 05-01. W1 gives two rows, not three: its red
        // and black lines of product 00001 merge into one row.
        Assert.Equal(new[] { "W2", "W1", "W1" }, may.Select(r => r.BillCode));
        // The merged W1 row is 2 + 1 = 3. The return shows as -1.
        Assert.Equal(N("-1", "3", "1"), N(may.Select(r => r.Qty).ToArray()));
        Assert.Equal(new[] { "销售退货单", "南山超市", "业务员二" }, new[] { may[0].BillName, may[0].BTypeName, may[0].EFullname });
        var fz = bll.GetFZList("标准版", null, null, "2024-05-01", "2024-05-31", null, "00001", null, null, "0", null, null, null, null, DbName);
        // The colour rows have no fixed order, so they are sorted ordinally. Quantities come back
        // with four decimals.
        Assert.Equal(new[] { "红 M 2.0000", "黑 M 1.0000" }, fz.Select(r => r.ColorName + " " + r.SizeName + " " + r.Qty).OrderBy(x => x, StringComparer.Ordinal));
        // Only R1, a type 1 bill, appears in the retail colour list.
        var retail = Assert.Single(bll.GetFZlxList("标准版", null, null, "2024-05-01", "2024-05-31", null, null, null, null, "0", null, null, null, null, DbName));
        Assert.Equal("R1 红 L", retail.BillCode + " " + retail.ColorName + " " + retail.SizeID);
        Assert.Equal("R1", Assert.Single(bll.GetlxList("标准版", null, null, null, null, null, null, null, null, "0", null, null, null, DbName)).BillCode);
        // July holds no bill: W3 is dated June and W4 is a draft.
        Assert.Empty(bll.GetList("标准版", null, null, "2024-07-01", "2024-07-31", null, null, null, null, "0", null, null, null, null, DbName));
        Assert.Equal("W2", Assert.Single(bll.GetList("标准版", null, null, null, null, null, null, "00002", null, "0", null, null, null, null, DbName)).BillCode);
        Assert.Equal(new[] { "W1", "W1" }, bll.GetList("标准版", null, null, null, null, null, null, null, null, "2", null, null, null, null, DbName).Select(r => r.BillCode));
    }

    [Fact]
    public void RequisitionsAreTrackedByStateSaveDateAndProductWithTheirLines()
    {
        string DbName = Bills();
        GetSaleDetailReport bll = new GetSaleDetailReport();
        // Both requisitions fall in May, and Q2 (05-20) comes before Q1 (05-03).
        Assert.Equal(new[] { "Q2", "Q1" }, bll.GetFZFZGetBillCourse("标准版", "2024-05-01", "2024-05-31", null, null, null, null, null, null, null, null, "0", null, null, DbName).Select(r => r.BillCode));
        // State "1" leaves Q1, the only requisition with Checked=1.
        var q1 = Assert.Single(bll.GetFZFZGetBillCourse("标准版", null, null, "1", null, null, null, null, null, null, null, "0", null, null, DbName));
        // The warehouse, the two input users and the store are names resolved from the ids set on
        // Q1 by the update in Bills(). SaveDate comes back formatted with a time.
        Assert.Equal(new[] { "Q1", "门店订货单", "总仓", "业务员一", "业务员二", "2024-05-04 00:00:00", "北京店" },
            new[] { q1.BillCode, q1.BillTypeName, q1.KFullname, q1.InputName, q1.InputName1, q1.SaveDate, q1.STypeName });
        Assert.Equal("Q2", Assert.Single(bll.GetFZFZGetBillCourse("标准版", null, null, null, null, null, null, null, null, "2024-05-05", "2024-05-31", "0", null, null, DbName)).BillCode);
        // Product 00002 appears only on Q2.
        Assert.Equal("Q2", Assert.Single(bll.GetFZFZGetBillCourse("标准版", null, null, null, null, null, null, null, "00002", null, null, "0", null, null, DbName)).BillCode);
        var lines = bll.GetFZFZGetBillCourseDetail("标准版", q1.BillNumberId, "0", DbName);
        Assert.Equal(new[] { "红 M", "红 L" }, lines.Select(l => l.colorname + " " + l.sizename));
        // 3 × 150 = 450 and 2 × 150 = 300, from the RetailPrice that Bills() set on every line.
        Assert.Equal(N("450", "300"), N(lines.Select(l => l.RetailTotal).ToArray()));
        // An unknown bill id gives an empty list, not an error.
        Assert.Empty(bll.GetFZFZGetBillCourseDetail("标准版", "x", "0", DbName));
    }

    [Fact]
    public void CustomerSalesSumPostedSalesAndRetailLessReturnsPerPage()
    {
        string DbName = Bills();
        GetBTypeSaleReport bll = new GetBTypeSaleReport();
        var may = bll.GetList("标准版", null, null, "2024-05-01", "2024-05-31", null, null, null, null, 1, "10", null, null, null, null, null, DbName);
        // The second customer holds W2 (-1 qty, -300) and R1 (+1, +120). That nets to a quantity
        // of 0 and a total of 120 - 300 = -180: retail adds and returns subtract.
        Assert.Equal(new[] { "东方商行", "南山超市" }, may.Select(r => r.BTypeName));
        Assert.Equal(N("4", "600", "110", "0", "-180", "-10"), N(may[0].Qty, may[0].Total, may[0].HK, may[1].Qty, may[1].Total, may[1].HK));
        var page2 = Assert.Single(bll.GetList("标准版", null, null, null, null, null, "00001", null, null, 2, "1", null, null, null, null, null, DbName));
        Assert.Equal(N("6", "620"), N(page2.Qty, page2.Total));
    }

    [Fact]
    public void SaleOrderGoodsSumOrdersAgainstStockAndDeliveries()
    {
        string DbName = Bills();
        GetSaleOrderPTypeReport bll = new GetSaleOrderPTypeReport();
        var sum = bll.GetSaleOrderPTypeSumReportList("标准版", DbName, null, "2024-05-01", "2024-05-31", null, null, null, null, null, null, null, 10, 1);
        // The first row is order 11's product 00001: 5 ordered, 3 delivered, 500, with 103 in
        // stock. Its stock is that of the sample plus the 3 added in warehouse 00002. The second
        // row is order 12's product 00002, with nothing delivered.
        Assert.Equal(new[] { 5.0, 3, 500, 103, 2, 0, 400 }, new[] { sum[0].OrderQty, sum[0].OrderToQty, sum[0].OrderTotal, sum[0].StockQty, sum[1].OrderQty, sum[1].OrderToQty, sum[1].OrderTotal });
        // The rate is delivered over ordered as a whole percentage: 3 / 5 = 60%, and 0 / 2 = 0%.
        Assert.Equal(new[] { "60%", "0%" }, sum.Select(r => r.CompleteRate));
        // Filtering on warehouse 00001 drops the 3 red M held in warehouse 00002, leaving 100.
        Assert.Equal(100, Assert.Single(bll.GetSaleOrderPTypeSumReportList("标准版", DbName, null, null, null, null, null, null, "00001", null, null, null, 10, 1)).StockQty);
        // The June range matches order 12 by its delivery date (06-10), while its bill date is in
        // May.
        Assert.Equal("00002", Assert.Single(bll.GetSaleOrderPTypeSumReportList("标准版", DbName, null, null, null, "2024-06-01", "2024-06-30", null, null, null, null, null, 10, 1)).PTypeID_);
        var detail = bll.GetSaleOrderPTypeDetailReportList("标准版", DbName, null, null, null, null, null, null, null, "00001", null, null, 10, 1);
        // Black: 1 of 1 delivered with no coloured stock. Red: 2 of 4 delivered, with the 3 in
        // warehouse 00002.
        Assert.Equal(new[] { "黑 0 100%", "红 3 50%" }, detail.Select(r => r.ColorName + " " + r.StockQty + " " + r.CompleteRate));
        // With page size 1, page 2 holds the red row, the second in the detail order.
        Assert.Equal("红", Assert.Single(bll.GetSaleOrderPTypeDetailReportList("标准版", DbName, null, null, null, null, null, null, null, null, null, null, 1, 2)).ColorName);
    }
}
