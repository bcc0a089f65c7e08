/*
 * Checks the stock, receivable and payable, home-total, visit and bill-type reports of
 * GetStockReport and GetStockMXReport. Stock() and Accounts() each create a fresh database under
 * the name given, so the rows a test adds never reach another test. Stock() adds class 00003 with
 * one product held as 30 in warehouse 00001 and 10 in warehouse 00002. Accounts() adds a customer
 * with no bills and three posted bills that move receivables and payables. Report values come back
 * as strings and are compared through D.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Model.JsonClass;
using Xunit;

/// <summary>
/// Jobs P39 (stock inquiry), P40 (receivables and payables), P41 (home totals), P10's visited and
/// not visited lists and P42 (paging), on the accounting sample plus a class 00003 with one product
/// held in two warehouses.
/// </summary>
[Collection("database")]
public class StockReportTests
{
    /// <summary>
    /// Edition string passed to every report call.
    /// </summary>
    private const string Ed = "标准版";
    private readonly DatabaseFixture db;
    private readonly GetStockReport report = new GetStockReport();

    public StockReportTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// NumberStyles.Float accepts a decimal point and an exponent; the invariant culture fixes the
    /// separator.
    /// </summary>
    private static decimal D(string value)
    {
        return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Product 0000300001 (class 00003): 30 white M in warehouse 00001, 10 in warehouse 00002 of store 0000100002.
    /// </summary>
    private string Stock(string Name)
    {
        string DbName = db.CreateDatabase(Name);
        // Class 00003 has Sonnum 1 and its product has 0. The two stock rows sum to a quantity of
        // 30 + 10 = 40 and an AveTotal of 1500 + 500 = 2000, which the class row reports.
        ManyDbUtil.FastSql(DbName, "insert into PType(PTypeID_,ParID_,UserCode,PTypeName,Unit,Property,Sonnum,RetailPrice) values ('00003','00000','P3',N'配件','','',1,0),"
            + "('0000300001','00003','P31',N'耳机',N'个','',0,80);"
            + "insert into KType(KTypeID_,ParID_,FullName,STypeID_) values ('00002','00000',N'分仓','0000100002');"
            + "insert into Stock_HH(KTypeID_,PTypeID_,Qty,ColorID,SizeID,AveTotal,RetailPrice) values ('00001','0000300001',30,'02','02',1500,80),('00002','0000300001',10,'02','02',500,80);"
            + "insert into Material(PTypeID_,BarCode,ColorID,SizeId,Qty) values ('0000300001','6900031','02','02',30)");
        return DbName;
    }

    [Fact]
    public void StockListsSumClassesAndFilterByWarehouseStoreAndLocation()
    {
        string DbName = Stock("Stock1");
        // The top level lists classes and products, and a class row sums its products.
        var list = report.GetList(Ed, DbName, "", "", "", "", 1, "", "");
        Assert.Equal(new[] { "00001", "00002", "00003" }, list.Select(r => r.PTypeID_));
        Assert.Equal(100m, D(list[0].Qty));
        Assert.Equal(80m, D(list[0].Price));
        Assert.Equal(12000m, D(list[0].Total));
        Assert.Equal(0m, D(list[1].Qty));
        Assert.Equal(1, list[2].Sonnum);
        Assert.Equal(40m, D(list[2].Qty));
        Assert.Equal(2000m, D(list[2].AveTotal));
        // Warehouse 00002 holds 10 of class 00003. Product 00001 still appears there, with a
        // quantity of 0.
        Assert.Equal(10m, D(report.GetList(Ed, DbName, "", "00002", "", "", 1, "", "")[2].Qty));
        Assert.Equal(0m, D(report.GetList(Ed, DbName, "", "00002", "", "", 1, "", "")[0].Qty));
        // Store 0000100002 owns only warehouse 00002, so the figure matches the warehouse filter
        // above.
        Assert.Equal(10m, D(report.GetList(Ed, DbName, "", "", "", "0000100002", 1, "", "")[2].Qty));
        Assert.Equal("0000300001", Assert.Single(report.GetList(Ed, DbName, "00003", "", "", "", 1, "", "")).PTypeID_);
        // The linear list replaces class 00003 with its product.
        Assert.Equal(new[] { "00001", "00002", "0000300001" }, report.GetLinearList(Ed, "", "", "", "", 1, "", "", DbName).Select(r => r.PTypeID_));
        Assert.Equal(40m, D(report.GetXNStockReport(Ed, DbName, "", "", "", "", 1, "", "")[2].Qty));

        var area = report.GetStockAreaReport(Ed, "", "", "", "", "0", "", DbName, "");
        // One row per product and warehouse with stock. Product 00002 is absent, and the class
        // product appears once for each warehouse.
        Assert.Equal(new[] { "00001@00001", "0000300001@00001", "0000300001@00002" }, area.Select(r => r.PTypeID_ + "@" + r.KTypeID_));
        Assert.Equal("6900001", area[0].BarCode);
        Assert.Equal("黑", area[0].ColorName);
        Assert.Equal("M", area[1].SizeName);
        Assert.Equal("分仓", Assert.Single(report.GetDelarsList(Ed, "", "", "", "0000100002", "0", "", DbName)).KTypeName);
        // The last argument, "A-01", leaves only product 00001.
        Assert.Equal("00001", Assert.Single(report.GetStockAreaReport(Ed, "", "", "", "", "0", "", DbName, "A-01")).PTypeID_);
        Assert.Equal(2, report.GetXNStockAreaReport(Ed, "00003", "", "", "", "0", "", DbName).Count);

        var cargo = Assert.Single(report.GetStockCargoReport(Ed, DbName, "00001", "0", "", ""));
        Assert.Equal("一号位", cargo.CargoName);
        Assert.Equal("P001", cargo.PTypeCode);
    }

    [Fact]
    public void StockListsArePagedByPageNumberOrByRowsAlreadyShown()
    {
        string DbName = Stock("Stock2");
        // Page 0 and page 1 both give the first two rows, so a page below 1 acts as page 1. Page 3
        // of three rows is empty.
        Assert.Equal(new[] { "00001", "00002" }, report.GetList(Ed, DbName, "", "", "", "", 0, "", "2").Select(r => r.PTypeID_));
        Assert.Equal(new[] { "00001", "00002" }, report.GetList(Ed, DbName, "", "", "", "", 1, "", "2").Select(r => r.PTypeID_));
        Assert.Equal("00003", Assert.Single(report.GetList(Ed, DbName, "", "", "", "", 2, "", "2")).PTypeID_);
        Assert.Empty(report.GetList(Ed, DbName, "", "", "", "", 3, "", "2"));
        // Passing "1" skips the one row already shown: the unfiltered area list has three rows,
        // and this returns the last two.
        Assert.Equal(new[] { "0000300001@00001", "0000300001@00002" }, report.GetStockAreaReport(Ed, "", "", "", "", "1", "", DbName, "").Select(r => r.PTypeID_ + "@" + r.KTypeID_));
    }

    [Fact]
    public void StockDetailListsPostedMovesOfThePeriodAfterTheQuantityBefore()
    {
        string DbName = Stock("Stock3");
        // Detail rows use Vchcode 4, 5 and 6, which are the identities of these index rows after
        // the sample's three bills, in insert order. JH-9 (04-01) brings in 20 before the period.
        // XS-9 sells 5 within it. XS-10 is a draft.
        ManyDbUtil.FastSql(DbName, "insert into BillIndex(VchType,Date_,Number,BTypeID_,ETypeID_,STypeID_,Draft) values (13,'2024-04-01','JH-9','00002','00001','0000100001',0),"
            + "(4,'2024-05-10','XS-9','00001','00001','0000100001',0),(4,'2024-05-11','XS-10','00001','00001','0000100001',1);"
            + "insert into BillDetail(Vchcode,PTypeID_,KTypeID_,Qty,Price,Total) values (4,'00001','00001',20,60,1200),(5,'00001','00001',5,120,600),(6,'00001','00001',7,120,840)");
        var moves = report.GetStockDetailReport(Ed, DbName, "", "2024-05-01", "2024-05-31", "00001", "", "", "00001", "", "0", "");
        var sale = Assert.Single(moves);
        Assert.Equal("XS-9", sale.BillCode);
        Assert.Equal(5m, D(sale.Cqty));
        Assert.Equal(0m, D(sale.Rqty));
        Assert.Equal("销售单", sale.BillName);
        // The quantity before the period, 20, comes from JH-9 alone. Draft XS-10 adds no row.
        Assert.Equal(20m, D(sale.BeforeData));
        Assert.Equal("北京店", sale.Sfullname);
        // None of these moves is in warehouse 00002.
        Assert.Empty(report.GetStockDetailReport(Ed, DbName, "", "2024-05-01", "2024-05-31", "00001", "", "", "00002", "", "0", ""));
    }

    [Fact]
    public void ColourAndSizeStockFiltersTheProductByPNumAndWarehouse()
    {
        string DbName = Stock("Stock4");
        GetStockMXReport mx = new GetStockMXReport();
        var all = mx.GetList(Ed, DbName, "", "", "", "", 1, "0", "", "", "");
        Assert.Contains(all, r => r.PTypeID_ == "00001" && r.BarCode == "6900001");
        Assert.Contains(all, r => r.PTypeID_ == "0000300001");
        // the configured database, another account set, has no 0000300001
        Assert.DoesNotContain(mx.GetList(Ed, "Belrator", "", "", "", "", 1, "0", "", "", ""), r => r.PTypeID_ == "0000300001");
        var product = mx.GetList(Ed, DbName, "", "", "", "", 0, "0", "", "0000300001", "00001");
        var white = Assert.Single(product);
        Assert.Equal("白", white.ColorName);
        // 2400 = 30 white M in warehouse 00001 × 80.
        Assert.Equal(2400m, D(white.Total));
        Assert.DoesNotContain(mx.GetList(Ed, DbName, "", "", "", "", 0, "1", "", "", ""), r => r.PTypeID_ == "00001");
        var store = Assert.Single(mx.GetList(Ed, DbName, "00002", "", "", "", 1, "0", "", "", ""));
        Assert.Equal(500m, D(store.AveTotal));
        // This filter returns null rather than an empty list.
        Assert.Null(mx.GetList(Ed, DbName, "", "", "01", "", 0, "0", "", "0000300001", ""));
    }

    /// <summary>
    /// The sample: 00001 sold 100 (05-01) and returned 80 (05-03), 00002 sold 50 (05-02); here 00002
    /// also delivers goods for 200 and is paid 50, 00001 pays 10, and 00003 owes nothing.
    /// </summary>
    private string Accounts(string Name)
    {
        string DbName = db.CreateDatabase(Name);
        // JH-2 raises the payable to customer 00002 by 200, and FK-1 lowers it by 50. SK-1 lowers
        // the receivable of customer 00001 by 10.
        ManyDbUtil.FastSql(DbName, "insert into BType(BTypeID_,ParID_,UserCode,FullName,Sonnum) values ('00003','00000','C003',N'西城便利',0);"
            + "insert into BillIndex(VchType,Date_,Number,BTypeID_,Total,APTotal,ARTotal,Draft) values (13,'2024-05-05','JH-2','00002',200,200,null,0),"
            + "(66,'2024-05-06','FK-1','00002',50,-50,null,0),(65,'2024-05-07','SK-1','00001',10,null,-10,0)");
        return DbName;
    }

    [Fact]
    public void ReceivablesAndPayablesPerPartnerWithTheirStatements()
    {
        string DbName = Accounts("Account1");
        var totals = report.GetBTypeAPTotalReport(Ed, "", "", 1, "", "", "", DbName);
        Assert.Equal(new[] { "00001", "00002", "00003" }, totals.Select(r => r.BTypeID_));
        // Receivables: 00001 has 100 - 80 - 10 = 10, 00002 has 50, and 00003 has no bills.
        Assert.Equal(new[] { 10m, 50m, 0m }, totals.Select(r => D(r.ARTotal)));
        // The payable of 00002 is 200 - 50 = 150.
        Assert.Equal(new[] { 0m, 150m, 0m }, totals.Select(r => D(r.APTotal)));
        // A name fragment matches only customer 00002.
        Assert.Equal("00002", Assert.Single(report.GetBTypeAPTotalReport(Ed, "", "", 1, "", "", "南山", DbName)).BTypeID_);
        Assert.Equal(3, report.GetBTypeAPTotalLinerReport(Ed, "", "", 1, "", "", DbName).Count);

        var receivable = report.GetReceivableList(Ed, "", "2024-05-02", "2024-05-31", "00001", "0", DbName);
        // From 05-02 the sale of 05-01 becomes the opening balance of 100. After the return of 80
        // the balance is 20, and after SK-1's 10 it is 10.
        Assert.Equal(new[] { "JH-001", "SK-1" }, receivable.Select(r => r.BillCode));
        Assert.Equal(100m, D(receivable[0].BeforeData));
        Assert.Equal(80m, D(receivable[0].Rectotal));
        Assert.Equal(new[] { 20m, 10m }, receivable.Select(r => D(r.Nystotal)));
        var reversed = report.GetReceivableListfz(Ed, "", "2024-05-02", "2024-05-31", "00001", "0", DbName);
        // The reversed statement shows the same moves with the opposite sign.
        Assert.Equal(80m, D(reversed[0].Addtotal));
        Assert.Equal(-100m, D(reversed[0].BeforeData));

        var payable = report.GetPayableListReport(Ed, "", "", "", "00002", "0", DbName);
        Assert.Equal(new[] { 200m, 0m }, payable.Select(r => D(r.Addtotal)));
        // Running balance: 200 after JH-2, then 200 - 50 = 150 after FK-1.
        Assert.Equal(new[] { 200m, 150m }, payable.Select(r => D(r.Nystotal)));
        Assert.Equal(new[] { 0m, 50m }, report.GetPayableListfz(Ed, "", "", "", "00002", "0", DbName).Select(r => D(r.Addtotal)));
        // A customer with no bills gives an empty statement.
        Assert.Empty(report.GetReceivableList(Ed, "", "", "", "00003", "0", DbName));
    }

    [Fact]
    public void HomeTotalsOfStockAccountsAndSalesOfThePeriod()
    {
        string DbName = Accounts("Account2");
        // Adds one detail line, qty 1 at 100, to the first sample bill.
        ManyDbUtil.FastSql(DbName, "insert into BillDetail(Vchcode,PTypeID_,KTypeID_,Qty,Price,Total) values (1,'00001','00001',1,100,100)");
        var stock = Assert.Single(report.GetStockARTotalReport(Ed, DbName, "", "", ""));
        Assert.Equal(100m, D(stock.Qty));
        Assert.Equal(12000m, D(stock.Total));
        Assert.Equal(5000m, D(stock.AccountTotal));
        // ARTotal is the sum of the receivables listed above, 10 + 50 = 60. APTotal is the 150
        // owed to 00002.
        Assert.Equal(60m, D(stock.ARTotal));
        Assert.Equal(150m, D(stock.APTotal));
        Assert.Equal(0m, D(report.GetStockARTotalReport(Ed, DbName, "", "00002", "")[0].Qty));

        var sales = Assert.Single(report.GetSaleTotalReport(Ed, DbName, "", "2024-05-01", "2024-05-31"));
        Assert.Equal(2m, D(sales.SaleCount));
        // 100 + 50 - 80 = 70 for May. On 05-01 alone only the first sale, 100, counts.
        Assert.Equal(70m, D(sales.SaleTotal));
        Assert.Equal(10m, D(sales.CollectionTotal));
        Assert.Equal(50m, D(sales.PayTotal));
        Assert.Equal(-10m, D(sales.SaleProfit));
        Assert.Equal(100m, D(report.GetSaleTotalReport(Ed, DbName, "", "2024-05-01", "2024-05-01")[0].SaleTotal));
    }

    [Fact]
    public void VisitedAndNotVisitedPlannedCustomersOfAnEmployeeOnADay()
    {
        string DbName = db.CreateDatabase("Visit9");
        // Plan BP1 gives employee E001 customers 00001 to 00003 in Sort order. Employee E002 has
        // only 00001.
        ManyDbUtil.FastSql(DbName, "insert into VisitPlan(BillNumberID,BTypeID,BillDate,LoginID,LoginName,Sort) values ('BP1','00001','2024-05-01','E001',N'业务员一',1),"
            + "('BP1','00002','2024-05-01','E001',N'业务员一',2),('BP1','00003','2024-05-01','E001',N'业务员一',3),('BP2','00001','2024-05-01','E002',N'业务员二',1)");
        // The visit names customer code C002 and is reported against planned customer 00002.
        new Belrator_CustomerDal().AddBTypeVisit(DbName, Ed, "2024-05-01", "2024-05-01", "2024-05-01", "BV9", "E001", "业务员一",
            new List<AddBTypeVisitLisit> { new AddBTypeVisitLisit { Num = "2", KeHuID = "C002", desc = "visit", LodeId = "2", ifup = "0" } });
        DataTable visited = report.GetXuyifang(Ed, "业务员一", "2024-05-01", "0", DbName);
        Assert.Equal("00002", Assert.Single(visited.Rows.Cast<DataRow>())["BTypeID"]);
        Assert.Equal("南山超市", visited.Rows[0]["FullName"]);
        // The not-visited list is the employee's plan for the day minus the visited customer, in
        // plan order.
        Assert.Equal(new[] { "00001", "00003" }, report.GetWeifang(Ed, "业务员一", "2024-05-01", "0", DbName).Rows.Cast<DataRow>().Select(r => r["BTypeID"]));
        Assert.Equal(new[] { "00003" }, report.GetWeifang(Ed, "业务员一", "2024-05-01", "1", DbName).Rows.Cast<DataRow>().Select(r => r["BTypeID"]));
        Assert.Equal(0, report.GetXuyifang(Ed, "业务员二", "2024-05-01", "0", DbName).Rows.Count);
        // No plan exists on 05-02, so the list is empty.
        Assert.Equal(0, report.GetWeifang(Ed, "业务员一", "2024-05-02", "0", DbName).Rows.Count);
    }

    [Fact]
    public void BillTypeNamesComeFromTheBusinessReport()
    {
        DataTable bills = new DataTable();
        bills.Columns.Add("BillTypeID");
        bills.Columns.Add("BillNumberID");
        bills.Columns.Add("BTypeCode");
        bills.Rows.Add("1", "XS-1", "C001");
        // The type name comes back in a returned table. The table passed in gains no BillTypeName
        // column.
        Assert.Equal("零售制单", report.GetBillTypeName(Ed, bills).Rows[0]["BillTypeName"]);
        Assert.False(bills.Columns.Contains("BillTypeName"));
    }
}
