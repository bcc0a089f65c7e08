/*
 * Checks four report classes against one accounting database that Data fills once with sales,
 * purchase and cost bills. Most of these bills fall in June, and the others sit where a correct
 * filter must leave them out. Every report is asked for the From to To window. The assertions turn
 * result rows into code:value text, with N trimming decimals, so that filters, order and sums
 * compare as a single string. The database is built on the first call and cached, so the tests may
 * run in any order but must not change its rows.
 */
using System;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;

/// <summary>
/// Jobs P34 (sales by employee), P35 (cost report), P37 (business bill search, one bill's header
/// and lines) and P38 (purchase statistics), on June bills that tell the filters apart.
/// </summary>
[Collection("database")]
public class ReportTests
{
    private const string From = "2024-06-01", To = "2024-06-30";
    /// <summary>
    /// Holds the database created by the first Data call. It is static so that every test instance
    /// of this class reuses that database instead of creating another.
    /// </summary>
    private static string data;
    private readonly DatabaseFixture db;

    public ReportTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Sales (4): XS-101 (E001, 北京店, 2+1 pieces) and XS-102 (E002, 天津店, 1), July's XS-103 and a
    /// draft; purchases (13): CG-101 from 00001 (10 and 4) and CG-102 from 00002 (5); costs (28) on
    /// the accounts under 00002. The sample's bill 3 has no lines.
    /// </summary>
    private string Data()
    {
        if (data != null)
        {
            return data;
        }
        string DbName = db.CreateDatabase("Reports");
        // XS-101 is checked and XS-102 is not, and XS-104 is a draft. Its 99 pieces, like July's
        // XS-103, must stay out of every June result below.
        ManyDbUtil.FastSql(DbName, @"insert into BillIndex(VchType,Date_,Number,BTypeID_,ETypeID_,KTypeID_,DTypeID_,STypeID_,Qty,Total,Summary,InputNo,Checked,Draft) values
(4,'2024-06-01 00:00:00.000','XS-101','00001','00001','00001','00001','0000100001',3,250,N'first','00002',1,0),
(4,'2024-06-02 00:00:00.000','XS-102','00002','00002','00001','00001','0000100002',1,100,N'second','00002',0,0),
(4,'2024-07-15 00:00:00.000','XS-103','00001','00001','00001','00001','0000100001',9,900,'','00001',0,0),
(4,'2024-06-05 00:00:00.000','XS-104','00001','00001','00001','00001','0000100001',99,9900,'','00001',0,1),
(13,'2024-06-03 00:00:00.000','CG-101','00001','00001','00001','00001','0000100001',14,920,'','00001',0,0),
(13,'2024-06-04 00:00:00.000','CG-102','00002','00002','00001','00001','0000100002',5,450,'','00001',0,0),
(28,'2024-06-06 00:00:00.000','FY-101','00001','00001','00001','00001','0000100001',0,50,'','00001',0,0),
(28,'2024-06-07 00:00:00.000','FY-102','00001','00002','00001','00001','0000100002',0,7,'','00001',0,0)");
        // Vchcode expects the headers above to get ids 4 to 11 in insert order, and the bill
        // report reading XS-101 as id 4 confirms this. The FY lines carry only account totals: 30
        // and 20 for FY-101, 7 for FY-102.
        ManyDbUtil.FastSql(DbName, @"insert into BillDetail(Vchcode,PTypeID_,KTypeID_,Qty,Price,Total,ATypeID_) values
(4,'00001','00001',2,100,200,null),(4,'00002','00001',1,50,50,null),(5,'00001','00001',1,100,100,null),(6,'00001','00001',9,100,900,null),
(7,'00001','00001',99,100,9900,null),(8,'00001','00001',10,80,800,null),(8,'00002','00001',4,30,120,null),(9,'00001','00001',5,90,450,null),
(10,null,null,null,null,30,'0000200001'),(10,null,null,null,null,20,'0000200002'),(11,null,null,null,null,7,'0000200001')");
        // Only the cost accounts are added: parent 00002 with two children. That is enough for the
        // cost report either to roll up to A002 or to split by child.
        ManyDbUtil.FastSql(DbName, @"insert into AType(ATypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values
('00002','00000','A002',N'费用',2,0),('0000200001','00002','A00201',N'差旅费',0,0),('0000200002','00002','A00202',N'招待费',0,0)");
        return data = DbName;
    }

    /// <summary>
    /// Prints at most two decimals and no trailing zeros, for example 83.3333 as 83.33 and 250.00
    /// as 250, so assertions do not depend on column scale.
    /// </summary>
    private static string N(string value)
    {
        return decimal.Parse(value).ToString("0.##");
    }

    /// <summary>
    /// Runs the employee sales report with only sort, store, employee and database varying, and
    /// returns code:quantity pairs in report order.
    /// </summary>
    private static string Employees(string SortID, string STypeID, string ETypeID, string DbName)
    {
        return string.Join(",", new GetEmployeeSale().GetList("标准版", SortID, STypeID, From, To, "", ETypeID, "", "", "0", "u", 0, "", "", "", "", DbName)
            .Select(r => r.ETypeCode + ":" + N(r.Qty)));
    }

    [Fact]
    public void SalesByEmployeeCountsPostedSalesInTheFiltersAndDropsItsWorkTables()
    {
        string DbName = Data();
        var rows = new GetEmployeeSale().GetList("标准版", null, "", From, To, "", "", "", "", "0", "u", 0, "", "", "", "", DbName);
        // E001 counts only XS-101's 3 pieces, although July's XS-103 and the draft XS-104 are also
        // its bills.
        Assert.Equal("E001:3,E002:1", string.Join(",", rows.Select(r => r.ETypeCode + ":" + N(r.Qty))));
        Assert.Equal(new[] { "北京店", "业务员一", "1" }, new[] { rows[0].STypeID, rows[0].ETypeName, rows[0].ETypeID_ });
        // The sort key alone puts E002 first. The same key with asc and a second key puts E001
        // first again.
        Assert.Equal("E002:1,E001:3", Employees("用户编号", "", "", DbName));
        Assert.Equal("E001:3,E002:1", Employees("用户编号 asc,数量", "", "", DbName));
        Assert.Equal("E002:1", Employees("", "0000100002", "", DbName));
        Assert.Equal("E001:3", Employees(null, "", "00001", DbName));
        // No object whose name starts with ES may remain after the report calls above.
        Assert.Equal(0, Convert.ToInt32(util.GetResultBySql("select count(*) from sysobjects where name like 'ES%'").Tables[0].Rows[0][0]));
    }

    [Fact]
    public void CostReportTotalsTheAccountsUnderTheGivenOne()
    {
        string DbName = Data();
        Func<string, string, string, string> costs = (ETypeID, ATypeID, CountNub) => string.Join(",", new GetCostReport()
            .GetList(DbName, "标准版", "", From, To, ETypeID, ATypeID, CountNub, "u").Select(r => r.UserCode + ":" + N(r.Total)));
        // With no account the costs roll up to A002: 30+20+7 = 57. Under 00002 they split by
        // child: A00201 30+7 = 37 and A00202 20. Employee 00002 keeps only FY-102's 7, and
        // CountNub 1 returns only A00202.
        Assert.Equal("A002:57", costs("", "", "0"));
        Assert.Equal("A00201:37,A00202:20", costs("", "00002", "0"));
        Assert.Equal("A00201:7", costs("00002", "00002", "0"));
        Assert.Equal("A00202:20", costs("", "00002", "1"));
    }

    /// <summary>
    /// Lists the BillCode values of the business bill search. Dealer switches to DealersGetList,
    /// which takes the database first and a different first string.
    /// </summary>
    private static string Bills(string DbName, string SortID, string BTypeID = "", string ETypeID = "", string STypeID = "", string BillType = "", bool Dealer = false)
    {
        var rows = Dealer
            ? new GetBusinessInReport().DealersGetList(DbName, "行业版", SortID, STypeID, "true", BTypeID, ETypeID, "", "", "", "", BillType, "", From, To, "", "", "", "", "0", "u", "")
            : new GetBusinessInReport().GetList("标准版", SortID, STypeID, "true", BTypeID, ETypeID, "", "", "", "", BillType, "", From, To, "", "", "", "", "0", "u", "", DbName);
        return string.Join(",", rows.Select(r => r.BillCode));
    }

    [Fact]
    public void BusinessBillSearchFiltersAndSortsTheBills()
    {
        string DbName = Data();
        // Searching by number XS-101 gives a single row. Ifaudit is 1 for this checked bill, and
        // the user name belongs to input employee 00002.
        var bill = new GetBusinessInReport().GetList("标准版", null, "", "true", "", "", "", "", "", "XS-101", "", "", From, To, "", "", "", "", "0", "u", "", DbName).Single();
        Assert.Equal(new[] { "2024-06-01", "销售单", "东方商行", "业务员一", "北京店", "销售部", "业务员二", "first", "00001", "1" },
            new[] { bill.BillDate, bill.BillType, bill.BTypeName, bill.ETypeName, bill.STypeName, bill.DTypeName, bill.UserName, bill.Summary, bill.BTypeID_, bill.Ifaudit });
        Assert.Equal("250", N(bill.Total));
        // With no sort, bills come newest date first across sales, purchases and costs, and XS-103
        // and the draft XS-104 are left out.
        Assert.Equal("FY-102,FY-101,CG-102,CG-101,XS-102,XS-101", Bills(DbName, null));
        // A sort value with text after a semicolon still returns the two sales bills newest first,
        // and the searches that follow still read BillIndex rows.
        Assert.Equal("XS-102,XS-101", Bills(DbName, "BillDate;drop table BillIndex", BillType: "4"));
        // Sorting by BillCode gives descending code order: XS before FY before CG, and 102 before
        // 101.
        Assert.Equal("XS-102,XS-101,FY-102,FY-101,CG-102,CG-101", Bills(DbName, "BillCode"));
        Assert.Equal("CG-102,XS-102", Bills(DbName, "", BTypeID: "00002"));
        Assert.Equal("FY-101,CG-101,XS-101", Bills(DbName, null, ETypeID: "00001"));
        Assert.Equal("FY-102,CG-102,XS-102", Bills(DbName, null, STypeID: "0000100002"));
        // The dealer variant, given bill type 13, returns the two purchases.
        Assert.Equal("CG-102,CG-101", Bills(DbName, "", BillType: "13", Dealer: true));
    }

    [Fact]
    public void OneBillsHeaderAndLinesPageByPage()
    {
        string DbName = Data();
        // The header lookup takes a bill type and an id. Type 4 with id 4 is XS-101, while type 13
        // with the same id finds nothing.
        var head = new GetBusinessBillReport().GetList("标准版", "", "true", "4", "4", DbName).Single();
        Assert.Equal(new[] { "XS-101", "2024-06-01", "东方商行", "业务员一", "销售部", "总仓", "北京店", "first" },
            new[] { head.BillCode, head.BillDate, head.BTypeName, head.ETypeName, head.DTypeName, head.KTypeName, head.STypeName, head.Commnet });
        Assert.Empty(new GetBusinessBillReport().GetList("标准版", "", "true", "13", "4", DbName));
        var lines = new GetBusinessBillListReport();
        // A last argument of 0 returns both lines of bill 4, and 1 returns only the P002 line.
        // Bill 3, from the sample, has no lines.
        Assert.Equal("手机A:2,手机B:1", string.Join(",", lines.GetList("标准版", "", "", "true", "4", "4", "0", DbName).Select(l => l.PTypeName + ":" + N(l.UnitQty))));
        Assert.Equal("P002", lines.GetList("标准版", "", "", "true", "4", "4", "1", DbName).Single().PTypeCode);
        Assert.Empty(lines.GetList("标准版", "", "", "true", "6", "3", "0", DbName));
    }

    [Fact]
    public void PurchaseStatisticsByGoodsSupplierAndLine()
    {
        string DbName = Data();
        var stats = new GetBusinessBillListReport();
        // Only purchase lines count. P001 has 10+5 = 15 pieces for 800+450 = 1250, so its price is
        // 1250/15 = 83.33. P002 has 4 pieces for 120 at 30. The supplier filter 00002 leaves
        // CG-102's 5 pieces of P001.
        Assert.Equal("P001:15:1250:83.33,P002:4:120:30", string.Join(",", stats.GetProcurementGoodsStat("标准版", DbName, From, To, "", "", "", "", "", "", 0, "0", "u")
            .Select(r => r.UserCode + ":" + N(r.Qty) + ":" + N(r.Total) + ":" + N(r.Price))));
        Assert.Equal("P001:5", string.Join(",", stats.GetProcurementGoodsStat("标准版", DbName, From, To, "", "00002", "", "", "", "", 0, "0", "u")
            .Select(r => r.UserCode + ":" + N(r.Qty))));
        // Supplier totals follow the purchase headers: 920 for CG-101 and 450 for CG-102. The name
        // comes back in PTypeName.
        Assert.Equal("东方商行:920,南山超市:450", string.Join(",", stats.GetProcurementSupplierStat("标准版", DbName, "", From, To, "", "", "", "", "", 0, "0", "u")
            .Select(r => r.PTypeName + ":" + N(r.Total))));
        Assert.Equal("南山超市", stats.GetProcurementSupplierStat("标准版", DbName, "0000100002", From, To, "", "", "", "", "", 0, "0", "u").Single().PTypeName);
        // Detail rows come one per line, in bill order. The filter 00002 leaves CG-102 with its
        // employee and store names.
        Assert.Equal("CG-101:P001,CG-101:P002,CG-102:P001", string.Join(",", stats.GetProcurementDetailStat("标准版", DbName, "", "", From, To, "", "", "", "", "0", "u")
            .Select(r => r.BillCode + ":" + r.PTypeCode)));
        Assert.Equal("CG-102:业务员二:天津店", string.Join(",", stats.GetProcurementDetailStat("标准版", DbName, "", "", From, To, "", "", "00002", "", "0", "u")
            .Select(r => r.BillCode + ":" + r.EFullname + ":" + r.STFullName)));
    }
}
