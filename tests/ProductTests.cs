/*
 * Tests the product tree, rights import, product classes, images, agreement prices and stock
 * alarms, each inside db.On under a database name of its own, with util.FastSql seeding the rows
 * the classes then read. Node builds tree rows, and Sonnum reads a node's child flag through
 * GetTableSonum, so the tests can follow how adding and deleting children changes the parent.
 * Results are compared through Column as comma-joined strings, so each assertion pins both the
 * values and their order.
 */
using System;
using System.Data;
using System.Linq;
using IxmeRio;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C33 to C37, C44, C45 and C15's Belrator_PType members: the product tree, rights import,
/// product classes, images, agreement prices, stock alarms and customer stock, each on a database
/// of its own.
/// </summary>
[Collection("database")]
public class ProductTests
{
    /// <summary>
    /// Injected by xUnit for the database collection.
    /// </summary>
    private readonly DatabaseFixture db;

    public ProductTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// The caller passes a TypeID_ made of the parent's id plus a five-digit sequence, for example
    /// 0000300001 under 00003; Leveal is '1' on every node.
    /// </summary>
    private static Model.Belrator_PType Node(string id, string parid, string code, string name)
    {
        return new Model.Belrator_PType { TypeID_ = id, ParID = parid, UserCode = code, FullName = name, Leveal = "1" };
    }

    /// <summary>
    /// Returns a node's Sonnum as text, '0' for a node without children.
    /// </summary>
    private static string Sonnum(Belrator_PType bll, string id)
    {
        return Column(bll.GetTableSonum("标准版", id), "Sonnum");
    }

    [Fact]
    public void ProductTreeIsBuiltReadAndPaged()
    {
        db.On("Ptype1", () =>
        {
            Belrator_PType bll = new Belrator_PType();
            Assert.True(bll.Add(Node("00003", "00000", "P300", "配件")));
            Assert.True(bll.Add(Node("0000300001", "00003", "P301", "手机壳")));
            Assert.True(bll.Add(Node("0000300002", "00003", "P302", "充电器")));
            // With one argument, Exists looks up a UserCode; with two, it checks an id under the
            // given parent, so 0000300001 is found under 00003 but not under 00000.
            Assert.True(bll.Exists("P301"));
            Assert.False(bll.Exists("P999"));
            Assert.True(bll.Exists("0000300001", "00003"));
            Assert.False(bll.Exists("0000300001", "00000"));
            Model.Belrator_PType model = bll.GetModel("0000300001");
            Assert.Equal("00003", model.ParID);
            model.FullName = "保护壳";
            Assert.True(bll.Update(model));
            Assert.Equal("保护壳", bll.GetModel("0000300001", "00003").FullName);
            Assert.Null(bll.GetModel("0000300001", "00000"));
            // GetNameToParid finds 配件 at level 1 and returns an empty string at level 2, where it
            // does not sit.
            Assert.Equal("00003", bll.GetNameToParid("配件", 1));
            Assert.Equal("", bll.GetNameToParid("配件", 2));
            Assert.Equal("0000300001,0000300002", Column(bll.GetTableALL("00003"), "TypeID_"));
            // GetTable reports the number of children in Soncount, 2 for 00003.
            Assert.Equal("2", Column(bll.GetTable("00003"), "Soncount"));
            Assert.Equal("00003", Column(bll.GetPtypeList("标准版", "UserCode like 'P3%'").Tables[0], "TypeID_"));
            Assert.Equal("0000300002", Column(bll.GetPtypeListbytiaojian("标准版", "UserCode='P302'", "00003").Tables[0], "TypeID_"));
            Assert.Equal("0000300001", Column(bll.GetALLListByname("标准版", "FullName", "壳").Tables[0], "TypeID_"));
            Assert.Equal(2, bll.GetModelList("ParID_='00003'").Count);
            Assert.Equal(3, bll.GetRecordCount("UserCode like 'P3%'"));
            Assert.Equal(bll.GetRecordCount(""), bll.GetAllList().Tables[0].Rows.Count);
            // Ordered by PTypeID_, the three P3 codes run 00003, 0000300001, 0000300002, and rows
            // 2 to 3 are the two children.
            Assert.Equal("0000300001,0000300002", Column(bll.GetListByPage("UserCode like 'P3%'", "PTypeID_", 2, 3).Tables[0], "TypeID_"));
            Assert.Equal("0000300002", Column(bll.GetList(1, "ParID_='00003'", "PTypeID_ desc").Tables[0], "TypeID_"));
            Assert.Equal(1, bll.GetTableStr("select * from PType where UserCode='P300'").Rows.Count);
            Assert.True(bll.updateFieldValue("update PType set Comment='x' where UserCode='P300'"));
            Assert.True(bll.UpdateParentSoncount("00003", "2"));
            Assert.Equal("2", Column(bll.GetTableSonum("标准版", "00003"), "Soncount"));
            // The next child of 00003 would be 0000300003; read as a number, its leading zeros
            // drop, giving 300003.
            Assert.Equal(300003, bll.GetMaxId("00003", "PTypeID_"));
        });
    }

    [Fact]
    public void ParentSonCountFollowsItsChildren()
    {
        db.On("Ptype2", () =>
        {
            Belrator_PType bll = new Belrator_PType();
            Assert.Equal("0", Sonnum(bll, "00001"));
            Assert.Equal(0, bll.GetMax("00001", "PTypeID_"));
            // On a branch with no children, GetMax is 0 and GetMaxId is 1.
            Assert.Equal(1, bll.GetMaxId("00001", "PTypeID_"));
            // Each Add under 00001 raises its Sonnum by one, and each Delete, whether by id alone
            // or by id and parent, lowers it again.
            bll.Add(Node("0000100001", "00001", "P101", "红色"));
            Assert.Equal("1", Sonnum(bll, "00001"));
            bll.Add(Node("0000100002", "00001", "P102", "黑色"));
            Assert.Equal("2", Sonnum(bll, "00001"));
            Assert.True(bll.Delete("0000100001"));
            Assert.Equal("1", Sonnum(bll, "00001"));
            // the last child: the parent is a product again
            Assert.True(bll.Delete("0000100002", "00001"));
            Assert.Equal("0", Sonnum(bll, "00001"));
            // Deleting a child that is gone returns false either way; UpdateParentSonnum then
            // writes 4 directly, whatever children exist.
            Assert.False(bll.Delete("0000100002", "00001"));
            Assert.False(bll.Delete("0000100002"));
            Assert.True(bll.UpdateParentSonnum("00001", "4"));
            Assert.Equal("4", Sonnum(bll, "00001"));
        });
    }

    [Fact]
    public void ImportSqlGivesEachEmployeeTheMissingRights()
    {
        db.On("Ptype3", () =>
        {
            Belrator_PType bll = new Belrator_PType();
            // Employee 00001 already holds a right on product 00001 with RState 0.
            util.FastSql("insert into Belrator_PRight(Etypeid,RightID,RState) values ('00001','00001','0')");
            DataTable products = bll.GetInsertData("标准版");
            // GetInsertData lists each employee-product pair without a right: every EType-PType
            // pair minus the one seeded row.
            int pairs = Convert.ToInt32(util.GetResultBySql("select count(*) from EType e,PType p").Tables[0].Rows[0][0]);
            Assert.Equal(pairs - 1, products.Rows.Count);
            Assert.DoesNotContain(products.Rows.Cast<DataRow>(), row => row["Etypeid"].ToString() == "00001" && row["RightID"].ToString() == "00001");
            // InsertStrsql turns those rows into SQL for updateFieldValue. Afterwards nothing is
            // missing, and the seeded row keeps RState 0 instead of being reset.
            Assert.True(bll.updateFieldValue(bll.InsertStrsql("P", products)));
            Assert.Equal(0, bll.GetInsertData("标准版").Rows.Count);
            Assert.Equal("0", Column(util.GetResultBySql("select RState from Belrator_PRight where Etypeid='00001' and RightID='00001'").Tables[0], "RState"));

            // Stock rights go through the same steps into Belrator_KRight, and InsertStock gives
            // right 00009 to both employees, 00001 and 00002.
            DataTable stocks = bll.GetInsertStockData("标准版");
            Assert.Contains("00002", Column(stocks, "Etypeid"));
            Assert.True(bll.updateFieldValue(bll.InsertStockStrsql("标准版", stocks)));
            Assert.Equal(0, bll.GetInsertStockData("标准版").Rows.Count);
            Assert.True(bll.InsertStock("标准版", "00009"));
            Assert.Equal("00001,00002", Column(util.GetResultBySql("select Etypeid from Belrator_KRight where RightID='00009' order by Etypeid").Tables[0], "Etypeid"));

            // C15: the account and a user's right to it
            Assert.Equal("现金", Column(bll.GetAtypeZT("00001"), "FullName"));
            // Employee 00002 has no right on account 00001 until the import, after which it reads
            // RState 1; run again, the import finds nothing missing and InsertAtypeStrsql returns
            // an empty string.
            Assert.Equal(0, bll.GetIfRalmevelAtype("00002", "00001").Rows.Count);
            Assert.True(bll.updateFieldValue(bll.InsertAtypeStrsql("标准版", bll.GetInsertAtypeData("标准版"))));
            Assert.Equal("1", Column(bll.GetIfRalmevelAtype("00002", "00001"), "RState"));
            Assert.Equal("", bll.InsertAtypeStrsql("标准版", bll.GetInsertAtypeData("标准版")));
        });
    }

    [Fact]
    public void ProductClassesAreAddedStoppedAndDeleted()
    {
        db.On("Ptype4", () =>
        {
            Belrator_PtypeClassBLL bll = new Belrator_PtypeClassBLL();
            Assert.False(bll.Exists("01"));
            Assert.True(bll.Add(new Model.Belrator_PtypeClassEntity { Nub = "01", Classname = "新品", Classtype = "A" }));
            Assert.True(bll.Add(new Model.Belrator_PtypeClassEntity { Nub = "02", Classname = "特价", Classtype = "B" }));
            Assert.True(bll.Exists("01"));
            Assert.True(bll.Update(new Model.Belrator_PtypeClassEntity { Nub = "02", Classname = "促销", Classtype = "B" }));
            // updateLimt stops class 01, so GetAList shows Isstop 1 for it and 0 for 02, which
            // Update renamed under the same Nub.
            Assert.True(bll.updateLimt("01"));
            DataTable list = bll.GetAList("").Tables[0];
            Assert.Equal("新品,促销", Column(list, "Classname"));
            Assert.Equal("1,0", Column(list, "Isstop"));
            Assert.Equal("02", Column(bll.GetAList("Classtype='B'").Tables[0], "Nub"));
            // Once 01 is deleted, a second Delete returns false and Exists no longer finds it.
            Assert.True(bll.Delete("01"));
            Assert.False(bll.Delete("01"));
            Assert.False(bll.Exists("01"));
        });
    }

    [Fact]
    public void ProductImagesAreAddedNumberedAndDeleted()
    {
        db.On("Ptype5", () =>
        {
            Belrator_Ptypeimage bll = new Belrator_Ptypeimage();
            byte[] one = { 1, 2, 3 }, two = { 4, 5 };
            // PtypeidByUsercode maps a UserCode to its PTypeID_ and returns an empty string for an
            // unknown code.
            Assert.Equal("00001", bll.PtypeidByUsercode("标准版", "P001"));
            Assert.Equal("", bll.PtypeidByUsercode("标准版", "P999"));
            // a product with no image
            Assert.False(bll.PtypeIf("标准版", "P001"));
            Assert.Equal(0, bll.GetPtypeImg("00001").Rows.Count);
            // getptypedata still returns the product row when the product has no image, with Image
            // as DBNull.
            DataTable none = bll.getptypedata("标准版", "00001");
            Assert.Equal(DBNull.Value, Assert.Single(none.Rows.Cast<DataRow>())["Image"]);
            // After the two InsertPtypeImg calls, P001 has image number 1 but not 2, yet
            // GetPtypeImg still returns no rows before any bytes are written.
            Assert.True(bll.InsertPtypeImg("标准版", "00001"));
            Assert.True(bll.InsertPtypeImg("标准版", "00001"));
            Assert.True(bll.PtypeIf("标准版", "P001"));
            Assert.True(bll.PtypeIfExists("标准版", "P001", "1"));
            Assert.False(bll.PtypeIfExists("标准版", "P001", "2"));
            Assert.Equal(0, bll.GetPtypeImg("00001").Rows.Count);
            // UpdatePtypeImagel and AddPtypeImagel address an image by UserCode, while AddSeal and
            // UpdateSeal use PTypeID_; UpdateSeal on an image number with no row affects 0 rows.
            Assert.Equal(1, bll.UpdatePtypeImagel("标准版", "P001", "1", one));
            Assert.Equal(1, bll.AddSeal("00001", "2", two));
            Assert.True(bll.IfExists("00001", "2"));
            Assert.Equal(1, bll.AddPtypeImagel("标准版", "P002", "1", two));
            Assert.Equal(1, bll.UpdateSeal("00002", "1", one));
            Assert.Equal(0, bll.UpdateSeal("00002", "5", one));
            // UpdateSealnub renumbers image 2 as 3, so number 2 is free and the list reads 1,3,
            // with the bytes two at number 3.
            Assert.Equal(1, bll.UpdateSealnub("00001", "2", "3"));
            Assert.False(bll.IfExists("00001", "2"));
            DataTable images = bll.GetPtypeImg("00001");
            Assert.Equal("1,3", Column(images, "NubCount"));
            Assert.Equal(two, (byte[])images.Rows[1]["Image"]);
            // getreturndata lists the products under the root together with image bytes, here the
            // number-1 image written for 00002.
            DataTable tree = bll.getreturndata("标准版", "00000");
            Assert.Equal("00001,00002", Column(tree, "PTypeID_"));
            Assert.Equal(one, (byte[])tree.Rows[1]["Image"]);
            // Delte removes image 3 of 00001, leaving only number 1.
            Assert.Equal(1, bll.Delte("00001", "3"));
            Assert.Equal("1", Column(bll.getptypedata("标准版", "00001"), "NubCount"));
        });
    }

    [Fact]
    public void AgreementPricesAreFoundByCustomerProductAndPeriod()
    {
        db.On("Ptype6", () =>
        {
            new Belrator_PType().Add(Node("0000200001", "00002", "P201", "手机B白"));
            // Customer 00001 has January at 1800 and March at 1700 for product 00002, customer
            // 00002 has the whole year at 1750, and child 0000200001 has a mid-January price for
            // 00001.
            util.FastSql("insert into Belrator_PtypeAgreement(BTypeID_,PTypeID_,Price,BeginDate,EndDate) values "
                + "('00001','00002',1800,'2024-01-01 00:00:00.000','2024-01-31 00:00:00.000'),('00001','00002',1700,'2024-03-01 00:00:00.000','2024-03-31 00:00:00.000'),"
                + "('00002','00002',1750,'2024-01-01 00:00:00.000','2024-12-31 00:00:00.000'),('00001','0000200001',1900,'2024-01-10 00:00:00.000','2024-01-20 00:00:00.000')");
            Belrator_PtypeAgreement bll = new Belrator_PtypeAgreement();
            // The range 2024-01-31 to 2024-02-15 touches the January period on its last day and
            // finds 1800; a February range touches no period.
            Assert.Equal("1800", Column(bll.IfExistPtypeHttp("00001", "00002", "2024-01-31", "2024-02-15"), "Price").Split('.')[0]);
            Assert.Equal(0, bll.IfExistPtypeHttp("00001", "00002", "2024-02-01", "2024-02-28").Rows.Count);
            // IfExistMorePtypeHttp also returns the product's children, so 2024-01-15 gives both
            // 00002 and 0000200001.
            Assert.Equal("00002,0000200001", Column(bll.IfExistMorePtypeHttp("00001", "00002", "2024-01-15", "2024-01-15"), "PTypeID_"));
            // GetData lists the agreements on 00002 across customers, with each customer's name in
            // BTypeName.
            DataTable all = bll.GetData("00002");
            Assert.Equal("00001,00001,00002", Column(all, "BTypeID_"));
            Assert.Equal("南山超市", all.Rows[2]["BTypeName"]);
            // GetDataByid returns the child priced under 00002, named through PTypeName.
            Assert.Equal("手机B白", Column(bll.GetDataByid("标准版", "00002"), "PTypeName"));
        });
    }

    [Fact]
    public void StockAlarmsAreSetPerCustomerAndFlagTheStock()
    {
        db.On("Ptype7", () =>
        {
            Belrator_ALarmSeting alarm = new Belrator_ALarmSeting();
            Assert.False(alarm.ifexistData("00001"));
            Assert.Equal("", alarm.GetBillnumberid("00001"));
            // A customer's setting is one bill number plus a line per product; the MaxQty check
            // below and the comment further down show that 10 is the most and 2 the least for
            // product 00001.
            Assert.True(alarm.InsertBillindex("AL001", "00001"));
            Assert.True(alarm.InsertBillindexlist("AL001", "00001", "1", "台", "10", "2"));
            Assert.True(alarm.InsertBillindexlist("AL001", "00002", "1", "台", "5", "1"));
            Assert.True(alarm.ifexistData("00001"));
            Assert.Equal("AL001", alarm.GetBillnumberid("00001"));
            DataTable set = alarm.GetData("标准版", "00001");
            Assert.Equal("手机A,手机B", Column(set, "FullName"));
            Assert.Equal(10m, Convert.ToDecimal(set.Rows[0]["MaxQty"]));

            // Stock counts are bills with a customer, an employee and a date in the header, and a
            // quantity per product in the list table.
            util.FastSql("insert into belrator_cusstock(BillNumberID,BTypeID_,ETypeID_,BillDate) values "
                + "('S1','00001','00001','2024-05-02 00:00:00.000'),('S2','00001','00002','2024-05-10 00:00:00.000'),('S3','00002','00001','2024-05-03 00:00:00.000'),('S4','00001','00001','2024-06-01 00:00:00.000')");
            util.FastSql("insert into belrator_cusstock_list(BillNumberID,PTypeID_,PDAQty) values "
                + "('S1','00001',1),('S2','00001',2),('S1','00002',3),('S3','00001',20),('S4','00001',50)");
            Belrator_StockQuantity stock = new Belrator_StockQuantity();
            // Over May, S1, S2 and S3 are summed per customer and product: customer 00001 holds
            // 1+2=3 of 00001 and 3 of 00002, and customer 00002 holds 20. Both quantities of 00001
            // lie within their limits, so no alarm is raised.
            DataTable may = stock.GetList("标准版", "2024-05-01", "2024-05-31", "", "");
            Assert.Equal("00001,00001,00002", Column(may, "BTypeID_"));
            Assert.Equal("3,3,20", Column(may, "Qty").Replace(".0000", ""));
            Assert.Equal("0,0,0", Column(may, "Alarm"));
            // Filtering on customer 00001 and employee 00001 keeps only S1: 1 of product 00001 and
            // 3 of 00002.
            Assert.Equal("1,3", Column(stock.GetList("标准版", "2024-05-01", "2024-05-31", "00001", "00001"), "Qty").Replace(".0000", ""));
            // below the least (1 < 2), then above the most (51 > 10)
            Assert.Equal("1,0", Column(stock.GetList("标准版", "2024-05-01", "2024-05-02", "00001", ""), "Alarm"));
            Assert.Equal("1,0", Column(stock.GetList("标准版", "2024-05-01", "2024-06-30", "00001", "00001"), "Alarm"));
            // deleted removes the customer's setting, after which ifexistData and GetData find
            // nothing.
            Assert.True(alarm.deleted("00001"));
            Assert.False(alarm.ifexistData("00001"));
            Assert.Equal(0, alarm.GetData("标准版", "00001").Rows.Count);
        });
    }
}
