/*
 * Tests the console's rights, price-type, option and seal classes, each inside db.On under a
 * database name of its own. The IxmeRio classes take no database argument, and util.FastSql and
 * util.GetResultBySql seed and read the same data with raw SQL. The cases rely on rows already
 * present in each database, such as products P001 and P002, employee E001 and the 00001 and 00002
 * nodes, and add only what each one needs. Results are compared through Column, which joins a
 * column's values with commas.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxmeRio;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C15 (data scope), C16 (price types), C17 (system options) and C18 (company seal), each
/// on a database of its own.
/// </summary>
[Collection("database")]
public class PowerTests
{
    /// <summary>
    /// Injected by xUnit for the database collection.
    /// </summary>
    private readonly DatabaseFixture db;

    public PowerTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Num, LoginId and LoginName all get the same value, and Deleted is '0'; the value is pasted
    /// into the SQL text, so only plain ids like the ones used here fit.
    /// </summary>
    private static void AddUser(string LoginId)
    {
        util.FastSql("insert into Belrator_User(Num,LoginId,LoginName,Deleted) values ('" + LoginId + "','" + LoginId + "','" + LoginId + "','0')");
    }

    [Fact]
    public void DataScopeIsFilledSetDownTheTreeAndRead()
    {
        db.On("Powers", () =>
        {
            AddUser("u1");
            // Builds a three-level branch under the root: class 00003, its child class 0000300001
            // and leaf 000030000100001, with Sonnum 1 on each row that has a child.
            util.FastSql("insert into PType(PTypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values ('00003','00000','P003','A',1,0),('0000300001','00003','P031','B',1,0),('000030000100001','0000300001','P311','C',0,0)");
            util.FastSql("insert into AType(ATypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values ('0000100001','00001','A011',N'库存现金',0,0)");
            Belrator_Powers powers = new Belrator_Powers();
            // After InstallBase, u1 reads RState 1 on each of the three top rows, while the
            // unknown login u9 reads 0 on each.
            powers.InstallBase("标准版");
            Assert.Equal("1,1,1", Column(powers.GetPtypeList("标准版", "00000", "u1", ""), "RState"));
            Assert.Equal("0,0,0", Column(powers.GetPtypeList("标准版", "00000", "u9", ""), "RState"));
            Assert.Equal("u1", Column(powers.GetUser("标准版"), "LoginId"));

            // Turning 00003 off for u1 also reaches the leaf two levels down, as the Install check
            // shows; an id not in the tree gives false.
            Assert.True(powers.UpdatePtype("标准版", "00003", "0", "u1"));
            Assert.False(powers.UpdatePtype("标准版", "99999", "0", "u1"));
            // The last argument filters on RState: '1' keeps P001 and P002, '0' keeps only P003,
            // and an empty string keeps every row.
            Assert.Equal("P001,P002", Column(powers.GetPtypeList("标准版", "00000", "u1", "1"), "UserCode"));
            Assert.Equal("0", new Install().GetIfRalmevelPtype("u1", "000030000100001").Rows[0]["RState"]);

            Assert.True(powers.UpdateBtype("标准版", "00001", "0", "u1"));
            Assert.True(powers.UpdateStock("标准版", "00001", "0", "u1"));
            Assert.True(powers.UpdateeType("标准版", "00002", "0", "u1"));
            Assert.True(powers.UpdateStype("标准版", "00001", "0", "u1"));
            // Only node 00001 was turned off, so the customer list reads 0 for it and 1 for the
            // next node.
            Assert.Equal("0,1", Column(powers.GetBtypeList("标准版", "00000", "u1"), "RState"));
            Assert.Equal("0", Column(powers.GetStockList("标准版", "00000", "u1"), "RState"));
            Assert.Equal("E001", Column(powers.GetAllEmployee("标准版", "00000", "u1", "1"), "UserCode"));
            Assert.Equal("0", Column(powers.GetStypeList("标准版", "00000", "u1", ""), "RState"));

            // Belrator_DealersPowers writes the account right, and both classes read it back.
            Belrator_DealersPowers dealers = new Belrator_DealersPowers();
            Assert.True(dealers.UpdateAType("标准版", "0000100001", "0", "u1"));
            Assert.Equal("0", Column(dealers.GetAtypeList("标准版", "00001", "u1", "00001"), "RState"));
            // With the right off, the account drops out of the list filtered on '1'; asking under
            // parent 00002 finds nothing, since the account sits under 00001.
            Assert.Empty(powers.GetAtypeList("标准版", "00001", "u1", "00001", "1").Rows);
            Assert.Empty(powers.GetAtypeList("标准版", "00002", "u1", "00001", "").Rows);

            // After Updatevalues runs for a user added after InstallBase, u2 reads 1 on each top
            // product, while u1 keeps its 0 on P003.
            AddUser("u2");
            Assert.True(dealers.Updatevalues());
            Assert.Equal("1,1,1", Column(dealers.GetPtypeList("标准版", "00000", "u2", ""), "RState"));
            Assert.Equal("P003", Column(powers.GetPtypeList("标准版", "00000", "u1", "0"), "UserCode"));
        });
    }

    [Fact]
    public void PriceTypesAreGivenRenamedAndTheDefaultRead()
    {
        db.On("Prices", () =>
        {
            // Install seeds four price types. GetDataSale leaves out a type whose Deleted is '1',
            // while GetAll still counts it.
            new Install().Belrator_PriceType("标准版");
            Belrator_PricetypeSet prices = new Belrator_PricetypeSet();
            Assert.Equal("Price1,Price2,Price3,RetailPrice", Column(prices.GetDataSale(), "PriceTypeID"));
            util.FastSql("update Belrator_PriceType set Deleted='1' where PriceTypeID='Price3'");
            Assert.Equal(3, prices.GetDataSale().Rows.Count);
            Assert.Equal(4, prices.GetAll().Rows.Count);

            // InsertPriceType returns SQL text instead of saving, so two statements are joined and
            // run in one ExecSql; the quote in the name is stored as written.
            Assert.True(prices.ExecSql(prices.InsertPriceType("u1", "Price1", "旧'名") + prices.InsertPriceType("u1", "RetailPrice", "零售")));
            // Price rows belong to a user: u1 has Price1 and u2 has none.
            Assert.True(prices.IfExists("u1", "Price1"));
            Assert.False(prices.IfExists("u2", "Price1"));
            Assert.Equal("旧'名", Column(prices.GetData("u1"), "PriceName").Split(',')[0]);
            // UpdatePriceName replaces the names u1 saved, including the quoted one, with 预设售价1
            // and 零售价.
            prices.UpdatePriceName("标准版");
            Assert.Equal("预设售价1,零售价", Column(prices.GetData("u1"), "PriceName"));
            // DeleInseData adds Price2 for u1 and Deleteddata removes Price1. deletepricetype
            // returns true once for RetailPrice and false after that, which leaves only Price2.
            prices.DeleInseData("u1", "Price2", "预设售价2");
            prices.Deleteddata("u1", "Price1");
            Assert.True(prices.deletepricetype("u1", "RetailPrice"));
            Assert.False(prices.deletepricetype("u1", "RetailPrice"));
            Assert.Equal("Price2", Column(prices.GetData("u1"), "PriceType"));

            // A new database has no default price; UpdateSpecialset stores Price2 under
            // DefPriceID, and GetDefPriceID then returns its name.
            Belrator_UserPower power = new Belrator_UserPower();
            Assert.Empty(power.GetDefPriceID("标准版").Rows);
            Assert.True(power.UpdateSpecialset("Price2", "DefPriceID"));
            Assert.Equal("预设售价2", Column(power.GetDefPriceID("标准版"), "PriceName"));
        });
    }

    [Fact]
    public void OptionsGridAndSignInOptionsAreSaved()
    {
        db.On("Options", () =>
        {
            Belrator_SysdataType types = new Belrator_SysdataType();
            // Add returns the new SysID, which the grid rows and the by-id calls below use.
            int print = types.Add(new Model.Belrator_SysdataType { TypeClass = "Option", TypeName = "PrintBill", TypeValues = "1" });
            int cost = types.Add(new Model.Belrator_SysdataType { TypeClass = "Phone", TypeName = "ShowCost", TypeValues = "0", SysValues = 2 });
            Belrator_UserPower power = new Belrator_UserPower();
            Assert.True(power.Getdatata());
            Assert.Equal("PrintBill,ShowCost", Column(power.GetList("标准版"), "TypeName"));
            // PhoneGetList keeps only the Phone class option. GetIfFou is true for ShowCost while
            // its value is '0' and false once the grid sets it to '1'.
            Assert.Equal("ShowCost", Column(power.PhoneGetList("标准版"), "TypeName"));
            Assert.True(power.GetIfFou("ShowCost"));

            // Update takes a grid and a row index; the grid carries only the SysID, TypeValues and
            // Comment columns, and AllowUserToAddRows is off, so the one added row is row 0.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("SysID", "SysID");
            grid.Columns.Add("TypeValues", "TypeValues");
            grid.Columns.Add("Comment", "Comment");
            grid.Rows.Add(cost.ToString(), "1", "on");
            Assert.True(power.Update(grid, 0));
            Assert.False(power.GetIfFou("ShowCost"));
            Assert.Equal("PrintBill,ShowCost", Column(power.GetListone("标准版"), "TypeName"));
            Assert.True(power.GetSysIdone(cost.ToString()));
            grid.Rows[0].Cells["TypeValues"].Value = "0";
            Assert.True(power.Updateone(grid, 0, print.ToString(), "", ""));
            Assert.Equal("ShowCost", Column(power.GetListbyone("标准版"), "TypeName"));
            Assert.True(power.OneUpdate("1", "", print.ToString()));
            Assert.True(power.GetSysId(print.ToString()));
            Assert.False(power.GetSysId("999"));

            // On this grid, which has the columns but no added rows, Update returns false.
            DataGridView empty = new DataGridView();
            foreach (string name in new[] { "SysID", "TypeValues", "Comment" })
            {
                empty.Columns.Add(name, name);
            }
            Assert.False(power.Update(empty, 0));

            // The second UpdateTimes overwrites the first, so GeTtime reads 08:00, 30 and 3;
            // Updateonelog sets AutoSync to '1'.
            Assert.True(power.UpdateTimeset("08:00"));
            Assert.True(power.UpdateTimeSpanSign("30"));
            Assert.True(power.UpdateTimes("2"));
            Assert.True(power.UpdateTimes("3"));
            Assert.True(power.Updateonelog("AutoSync"));
            Assert.True(power.UpdateGESHI("0.00", "PriceFormat"));
            Assert.Equal("08:00,30,3", Column(power.GeTtime(), "TypeValues"));
            Assert.Equal("1", Column(types.GetList("TypeName='AutoSync'").Tables[0], "TypeValues"));

            // GeyQianDao returns an empty string until the one-argument Update stores '1'.
            Assert.Equal("", types.GeyQianDao());
            Assert.True(types.Update("1"));
            Assert.Equal("1", types.GeyQianDao());
            Assert.True(types.UpdateTime("09:00"));
            Assert.True(types.UpdateLastTime("18:00"));
            Assert.Equal("09:00/18:00", Column(types.GetTime(), "TypeValues") + "/" + Column(types.GetLastTime(), "TypeValues"));
            // Getadd starts empty. The three-argument Update returns true for C001 and false for
            // C999, which the database lacks.
            Assert.Empty(types.Getadd().Rows);
            Assert.True(types.Update("C001", "116.5", "39.5"));
            Assert.False(types.Update("C999", "116.5", "39.5"));

            Assert.Equal("ShowCost", types.GetModel(cost).TypeName);
            Assert.Equal(2, types.GetModel(cost).SysValues);
            Assert.Null(types.GetModel(999));
            // With an empty filter, GetRecordCount counts the same rows that GetTable returns.
            Assert.Equal(types.GetTable().Rows.Count, types.GetRecordCount(""));
            Assert.Equal("PrintBill", Column(types.GetList(1, "TypeClass<>'Install'", "SysID").Tables[0], "TypeName"));
            // Sorted by SysID desc, the two ids read ShowCost then PrintBill, and the bounds 2 to
            // 3 leave only PrintBill.
            Assert.Equal("PrintBill", Column(types.GetListByPage("SysID in (" + print + "," + cost + ")", "SysID desc", 2, 3).Tables[0], "TypeName"));
            Assert.Equal(2, types.GetModelList("SysID in (" + print + "," + cost + ")").Count);
            Assert.True(types.Exists(print));
            // After DeleteList removes both rows, Delete on cost returns false, and GetMaxId stays
            // one above the largest SysID left.
            Assert.True(types.DeleteList(print + "," + cost));
            Assert.False(types.Exists(print));
            Assert.False(types.Delete(cost));
            Assert.Equal(types.GetMaxId(), Convert.ToInt32(types.GetTable().Compute("max(SysID)", "")) + 1);
        });
    }

    [Fact]
    public void SealIsStoredAndReadBackAsBytes()
    {
        db.On("Seal", () =>
        {
            Belrator_UserPower power = new Belrator_UserPower();
            // A new database has no seal. AddSeal inserts one row, and every byte, including the
            // zero, comes back unchanged from the Seal column.
            Assert.Empty(power.GetSeal().Rows);
            Assert.Equal(1, power.AddSeal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x00, 0xFF }));
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x00, 0xFF }, (byte[])power.GetSeal().Rows[0]["Seal"]);
            // UpdateSeal from Belrator_DealersPowers overwrites that row, so there is still
            // exactly one seal.
            Assert.Equal(1, new Belrator_DealersPowers().UpdateSeal(new byte[] { 1, 2, 3 }));
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])power.GetSeal().Rows.Cast<DataRow>().Single()["Seal"]);
        });
    }
}
