/*
 * Tests customer, route, coordinate, customer-type, change-request, note and contact queries
 * against a real SQL Server database. Each test calls On with its own database name. On has the
 * shared fixture create and install that database, run the customer rows below and the Area
 * update, and then run the test body with the connection setting on that database. Assertions
 * compare comma-joined column values from the fixture's Column helper, so each expected string
 * fixes both which rows come back and their order.
 */
using System;
using System.Data;
using System.Linq;
using IxmeRio;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C26 to C32 and the customer import of C33, each on a database of its own with a customer
/// tree two levels deep below the sample's root: D01 holds C005 and D02, D02 holds C006.
/// </summary>
[Collection("database")]
public class CustomerTests
{
    /// <summary>
    /// The fixture is shared through the "database" collection, so these tests run one at a time;
    /// this matters because On changes a process-wide connection setting.
    /// </summary>
    private readonly DatabaseFixture db;

    public CustomerTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Child IDs extend the parent's ID by five digits, so '000030000200001' lies under
    /// '0000300002'. Sonnum holds the child count: D01 has 2 (C005 and D02), D02 has 1, and the
    /// shops have 0. The update gives sample customer '00001' a second Area so that area queries
    /// see two values.
    /// </summary>
    private void On(string Name, Action work)
    {
        db.On(Name, work, "update BType set Area=N'西区' where BTypeID_='00001'",
            "insert into BType(BTypeID_,ParID_,UserCode,FullName,Sonnum,Deleted,Area,Person) values "
            + "('00003','00000','D01',N'东区',2,0,N'东区',null),('0000300001','00003','C005',N'东区商店',0,0,N'东区',N'钱五'),"
            + "('0000300002','00003','D02',N'东区二组',1,0,N'东区',null),('000030000200001','0000300002','C006',N'东区小店',0,0,N'东区',N'孙六')");
    }

    /// <summary>
    /// Adds a route for the given employee ID and returns the value from Add, which the tests use
    /// as the route number.
    /// </summary>
    private static int Route(string code, string etypeid)
    {
        return new Belrator_BtypeLode().Add(new Model.Belrator_BtypeLode { UserCode = code, FullName = code, ETypeId = etypeid, Date = "2024-05-06" });
    }

    [Fact]
    public void CustomerTreeIsReadLevelByLevelAndSearched()
    {
        On("CusTree", () =>
        {
            Belrator_Customer cus = new Belrator_Customer();
            // Only direct children of '00003' come back, so the grandchild C006 is absent.
            Assert.Equal("C005,D02", Column(cus.GetCustomer("", "00003"), "UserCode"));
            Assert.Equal("2", Column(cus.CusIfSonnum("00003"), "Sonnum"));
            // True for the group D02, which holds C006, and false for the leaf C005.
            Assert.True(cus.IfHaveZi("", "0000300002"));
            Assert.False(cus.IfHaveZi("", "0000300001"));
            // GetdiCustomer keeps only the leaf direct children, while GetCustomernotsonnum on the
            // next line keeps only the direct child that has children.
            Assert.Equal("C005", Column(cus.GetdiCustomer("", "00003"), "UserCode"));
            Assert.Equal("D02", Column(cus.GetCustomernotsonnum("", "00003"), "UserCode"));
            // Leaves at any depth below '00003': C005 directly and C006 through D02.
            Assert.Equal("C005,C006", Column(cus.GetdiCustomerBYsONYM("", "00003"), "UserCode"));
            // Every descendant, leaves and groups alike.
            Assert.Equal("C005,C006,D02", Column(cus.GetCustomers("", "00003"), "UserCode"));
            Assert.Equal("孙六", Column(cus.GetCustomerbyusercode("", "C006"), "Person"));
            // Each area appears once, although several rows share '东区'.
            Assert.Equal("东区,西区", Column(cus.GetAreaSelect("", ""), "Area"));
            // The second argument is a raw SQL predicate on the alias b.
            Assert.Equal("C001", Column(cus.GetAreaSelectone("", "b.Area=N'西区'"), "UserCode"));
            // The third argument picks what the text is matched against. With "0" it matches the
            // area. With "1" the code fragment C00 matches the sample's C001 and C002 plus the two
            // shops. With "2" and text found nowhere, the result has no rows.
            Assert.Equal("C005,C006", Column(cus.GetMOHUAreaSelect("", "东区", "0"), "UserCode"));
            Assert.Equal("C001,C002,C005,C006", Column(cus.GetMOHUAreaSelect("", "C00", "1"), "UserCode"));
            Assert.Empty(cus.GetMOHUAreaSelect("", "北区", "2").Rows);
            Assert.Equal("C005,C006", Column(new Belrator_BtypeLode().GetAllCusByParid("00003"), "UserCode"));
        });
    }

    [Fact]
    public void CustomersArePutOnRoutesSortedAndPlanned()
    {
        On("CusRoute", () =>
        {
            Belrator_Customer cus = new Belrator_Customer();
            Belrator_BtypeLode lode = new Belrator_BtypeLode();
            string r1 = Route("L01", "00001").ToString(), r2 = Route("L02", "00001").ToString();
            // The second call for the same customer and route returns false, so a customer is not
            // placed on a route twice.
            Assert.True(lode.UpdateLode("0000300001", r1, "1"));
            Assert.False(lode.UpdateLode("0000300001", r1, "1"));
            Assert.True(lode.UpdateLode("00001", r1, "1"));
            // Customers come back in the order they joined the route, C005 before C001.
            Assert.Equal("C005,C001", Column(cus.GetCustomersd("", r1), "UserCode"));
            // UpdateSort exchanges the two customers' positions on r1, as the next line's order
            // shows.
            Assert.True(cus.UpdateSort("00001", "0000300001", r1));
            Assert.Equal("C001,C005", Column(lode.Getlodecus("", r1), "UserCode"));
            // False because '00002' was never put on r1.
            Assert.False(cus.UpdateDoenSort("00001", "00002", r1));

            // C006 is on no route
            Assert.Equal("C006", Column(cus.GetdiCustomerbyparidnot("", "00003"), "UserCode"));
            // C005 is already on r1, so only C006 is left from the area.
            Assert.Equal("C006", Column(cus.GetOneAreaSelect("", "b.Area=N'东区'"), "UserCode"));
            Assert.False(lode.GetifCus("000030000200001"));
            Assert.True(cus.GetAreaSelectoneByLode("", "b.Area=N'东区'", "00001", r1));
            Assert.False(cus.GetOneAreaSelectByLode("", "b.Area=N'东区'", "00001", r1));
            // Changing one argument to '00002', a customer on no route, empties the result.
            Assert.Single(lode.GetBLodeTable(r1, "00001", "00001", "").Rows);
            Assert.Empty(lode.GetBLodeTable(r1, "00001", "00002", "").Rows);

            // Puts sample customer '00001' into visit plan P1 directly by SQL.
            util.FastSql("insert into VisitPlan(BillNumberID,BTypeID) values ('P1','00001')");
            Assert.True(cus.IfExistCus("P1", "00001"));
            Assert.False(cus.IfExistCus("P1", "0000300001"));
            // C001 is already in plan P1, so only C005 from route r1 is listed.
            Assert.Equal("C005", Column(cus.GetCustomersdByloginid("", r1, "P1"), "UserCode"));
            // Both routes of employee '00001' come back in Num order.
            Assert.Equal(r1 + "," + r2, Column(cus.IfExistDate("00001", "2024-05-06 15:00"), "Num"));

            // With "0" UpdateLode takes the customer off the route, leaving C005 as the only one.
            Assert.True(lode.UpdateLode("00001", r1, "0"));
            Assert.Equal("C005", Column(lode.Getdata("00001"), "UserCode"));
        });
    }

    [Fact]
    public void RoutesAreKeptAndHandedOver()
    {
        On("Routes", () =>
        {
            Belrator_BtypeLode lode = new Belrator_BtypeLode();
            // The two routes belong to different employee IDs, so the hand-over below moves
            // customers between employees.
            int r1 = Route("L01", "00001"), r2 = Route("L02", "00002");
            Assert.True(lode.Exists(r1));
            Assert.True(lode.ifexist("L02"));
            Assert.False(lode.ifexist("L09"));
            Assert.True(lode.Update(new Model.Belrator_BtypeLode { Num = r1.ToString(), UserCode = "L01", FullName = "北线", ETypeId = "00001" }));
            Assert.Equal("北线", Column(lode.GetTableByid(r1.ToString()), "FullName"));
            Assert.Equal("业务员一,业务员二", Column(lode.GetAllLode(), "ETypeName"));
            lode.UpdateLode("00001", r1.ToString(), "1");
            lode.UpdateLode("00002", r1.ToString(), "1");
            // Customer counts per route, in route order: route 1 holds both customers and route 2
            // holds none.
            Assert.Equal("2,0", Column(lode.GetALLlODE(), "CusCount"));

            // E002 takes over route 1's customers on route 2
            Assert.True(lode.GetCusLodeid(r1.ToString(), r2.ToString(), "00002"));
            Assert.Equal("L02", Column(lode.GetTableBy("00002"), "UserCode"));
            // Both moved rows now carry route 2's number.
            Assert.Equal(r2 + "," + r2, Column(lode.GetifCus(), "Lodeid"));
            // After UpBtypeLode runs for route 2, GetifCus returns no rows.
            Assert.True(lode.UpBtypeLode(r2));
            Assert.Empty(lode.GetifCus().Rows);
            // Delete takes the number as a string; afterwards GetTable lists only route 2.
            Assert.True(lode.Delete(r1.ToString()));
            Assert.False(lode.Exists(r1));
            Assert.Equal(r2.ToString(), Column(lode.GetTable(), "Num"));
        });
    }

    [Fact]
    public void CustomersAreCopiedForThePhoneWithCoordinates()
    {
        On("CusCopy", () =>
        {
            Belrator_LatitudeBLL lat = new Belrator_LatitudeBLL();
            // The argument is a raw SQL condition; no coordinate row exists yet.
            Assert.False(lat.isbtype("Btypeid='0000300001'"));
            Assert.True(lat.savedata("0000300001", "116.5", "39.5"));
            Assert.True(lat.updata("0000300001", "116.6", "39.6"));
            // updata returns false for a customer that has no coordinate row, so it does not
            // insert one.
            Assert.False(lat.updata("00002", "1", "2"));
            Assert.True(lat.isbtype("Btypeid='0000300001'"));
            Assert.Equal("116.6", Column(new Belrator_Customer().GetSelectAddress("", "b.UserCode='C005'"), "Longitude"));

            // The doubled quote in the SQL literal stores a single apostrophe, which the copy
            // below must carry through.
            util.FastSql("update BType set FullName=N'王''s 店' where BTypeID_='00001'");
            Belrator_BtypeLode lode = new Belrator_BtypeLode();
            // Copies the customers into the Customer table. C001 and C006 have no coordinates, so
            // their Longitude is empty, and C001 is copied exactly once.
            lode.UpdateCustomer("标准版");
            DataTable copied = util.GetResultBySql("select BTypeCode,BTypeName,Longitude from Customer where BTypeCode in ('C001','C005','C006') order by BTypeCode").Tables[0];
            Assert.Equal("王's 店,东区商店,东区小店", Column(copied, "BTypeName"));
            Assert.Equal(",116.6,", Column(copied, "Longitude"));
            Assert.Single(util.GetResultBySql("select BTypeCode from Customer where BTypeCode='C001'").Tables[0].Rows);
        });
    }

    [Fact]
    public void CustomerTypesHoldAnImageAndTheirCustomers()
    {
        On("CusType", () =>
        {
            Belrator_CustomerSetType type = new Belrator_CustomerSetType();
            // AddSeal stores an image and AddnoSeal does not; each returns 1.
            Assert.Equal(1, type.AddSeal("T1", "批发", new byte[] { 1, 2, 3 }, "a"));
            Assert.Equal(1, type.AddnoSeal("T2", "零售", "b"));
            Assert.True(type.Ifexists("零售"));
            // UpdateSeal2 renames T1 and leaves its image untouched, as the byte check on the next
            // line shows; UpdateSeal below replaces the image.
            Assert.Equal(1, type.UpdateSeal2("大批发", "c", "T1"));
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])type.GetoneData("T1").Rows[0]["Image"]);
            Assert.Equal(1, type.UpdateSeal("零售店", "d", "T2", new byte[] { 9 }));
            Assert.Equal("大批发,零售店", Column(type.GetData(), "FullName"));

            Belrator_BtypeLode lode = new Belrator_BtypeLode();
            // Gives C006 the type T1, which GetifCusTypeid then sees as in use.
            Assert.True(type.updatedata("000030000200001", "T1"));
            Assert.True(lode.GetifCusTypeid("T1"));
            Assert.Equal("C006", Column(new Belrator_Customer().GetdiCustomerByid("", "T1", "", "东区"), "UserCode"));
            // C006 sits under D02, not directly under '00003', and this lookup returns no rows.
            Assert.Empty(new Belrator_Customer().GetdiCustomerByid("", "T1", "00003", "").Rows);
            string r1 = Route("L01", "00001").ToString();
            lode.UpdateLode("000030000200001", r1, "1");
            // True only when a customer on the route carries the given type.
            Assert.True(lode.GetifCusByTypeid("T1", r1));
            Assert.False(lode.GetifCusByTypeid("T2", r1));
            Assert.Equal("T1,T2", Column(lode.GetCusType(), "TypeId_"));

            // deldata clears C006's type, so T1 is no longer in use and can be deleted; a second
            // delete finds nothing.
            Assert.True(type.deldata("000030000200001"));
            Assert.False(lode.GetifCusTypeid("T1"));
            Assert.True(type.DelData("T1"));
            Assert.False(type.DelData("T1"));
        });
    }

    [Fact]
    public void ApprovedChangesReachTheCustomerAndRefusedOnesDoNot()
    {
        On("CusChange", () =>
        {
            // One request each for C005 and C006 from E1, and one for sample customer '00001' from
            // E2; null fields mean that value stays as it is.
            util.FastSql("insert into Belrator_UpdateCustomer(BTypeID,FullName,Person,Tel,UploadLoginID) values "
                + "('0000300001',N'东区大商店',null,'010-5','E1'),('000030000200001',N'改名',N'周七',null,'E1'),('00001',N'西区新店',null,null,'E2')");
            Belrator_UpdateCustomer change = new Belrator_UpdateCustomer();
            Assert.Equal("东区商店,东区小店", Column(change.GetData("", "E1", "0", ""), "OldName"));
            // C005's request is approved and C006's is refused; refusing again returns false
            // because the request was already decided.
            Assert.True(change.updateoneshehe("00009", "0000300001"));
            Assert.True(change.updateonenoshehe("00009", "000030000200001"));
            Assert.False(change.updateonenoshehe("00009", "000030000200001"));
            // Writes the approved changes into BType; a second run has nothing left to apply.
            Assert.True(change.UpdateBtype("", "00009"));
            Assert.False(change.UpdateBtype("", "00009"));

            Belrator_Customer cus = new Belrator_Customer();
            DataTable c005 = cus.GetCustomerbyusercode("", "C005");
            // The name and Tel come from the request, while the null Person leaves the old value
            // in place.
            Assert.Equal("东区大商店|钱五|010-5", c005.Rows[0]["FullName"] + "|" + c005.Rows[0]["Person"] + "|" + c005.Rows[0]["Tel"]);
            Assert.Equal("东区小店", Column(cus.GetCustomerbyusercode("", "C006"), "FullName"));
            // Approved rows read 1, refused rows 2 and untouched rows 0, in insert order.
            Assert.Equal("1,2,0", Column(change.GetData("", "", "", ""), "ShenHeZT"));
            Assert.Equal("0000300001", Column(change.GetData("", "", "", "1"), "BTypeID"));

            // Approves E2's remaining request. It is then listed with third argument "1" and
            // fourth argument "0", since UpdateBtype has not run for it.
            Assert.True(change.updateshehe("00008"));
            Assert.Equal("00001", Column(change.GetData("", "E2", "1", "0"), "BTypeID"));
            // Deletes the third inserted request by its number, leaving E2 with none.
            Assert.True(change.DeleteUserData("3"));
            Assert.Empty(change.GetData("", "E2", "", "").Rows);
        });
    }

    [Fact]
    public void NotesAreFilteredByDateCustomerPeopleStateAndName()
    {
        On("CusNote", () =>
        {
            util.FastSql("insert into Belrator_BTypeNote(UserID,BTypeID,BTypeName,NoteDate,Content,State,UserID2) values "
                + "('E1','00001',N'东方商行','2024-05-01','a','1','E2'),('E1','00002',N'南山超市','2024-05-03','b','0',null),('E2','00002',N'南山超市','2024-05-05','c','0',null)");
            Belrator_BTypeNote note = new Belrator_BTypeNote();
            // With no filters, notes come newest first by NoteDate.
            Assert.Equal("c,b,a", Column(note.GetTabel("", "", "", "", "", "", ""), "Content"));
            Assert.Equal("b", Column(note.GetTabel("2024-05-02", "2024-05-04", "", "", "", "", ""), "Content"));
            // Customer '00002' together with state "0" matches both notes from 南山超市.
            Assert.Equal("c,b", Column(note.GetTabel("", "", "00002", "", "", "0", ""), "Content"));
            // The user E1 plus a name fragment leaves E1's single 南山超市 note.
            Assert.Equal("b", Column(note.GetTabel("", "", "", "E1", "", "", "南山"), "Content"));
            // The fifth argument filters on UserID2.
            Assert.Equal("a", Column(note.GetTabel("", "", "", "", "E2", "", ""), "Content"));
            Assert.Empty(note.GetTabel("", "", "", "", "", "", "北方").Rows);
        });
    }

    [Fact]
    public void ContactsAreListedByLoginCustomerAndType()
    {
        On("CusNet", () =>
        {
            util.FastSql("insert into MyCustomerNetwork(BillNumberID,LoginID,CustomID,CustomName,Person,TypeName) values "
                + "('N1','E1','00001',N'东方商行',N'甲','Buyer'),('N2','E1','00002',N'南山超市',N'乙','Owner'),('N3','E2','00001',N'东方商行',N'丙','Owner')");
            Belrator_MyCustomerNetwork net = new Belrator_MyCustomerNetwork();
            Assert.True(net.IfExists("N2"));
            Assert.False(net.IfExists("N9"));
            // GetTType names types 1 and 2; GetTTypee adds type 0, which GetData treats as any
            // type.
            Assert.Equal("1:Buyer,2:Owner", string.Join(",", net.GetTType().Rows.Cast<DataRow>().Select(r => r["TypeID"] + ":" + r["TypeName"])));
            Assert.Equal("0,1,2", Column(net.GetTTypee(), "TypeID"));
            Assert.Equal("00001,00002", Column(net.GetCusName(), "CustomID"));
            // Type 0 returns both contacts of '00001', while type 2 keeps only the Owner.
            Assert.Equal("N1,N3", Column(net.GetData("", "00001", 0), "BillNumberID"));
            Assert.Equal("N3", Column(net.GetData("", "00001", 2), "BillNumberID"));
            Assert.Equal("N1", Column(net.GetData("E1", "00001", 0), "BillNumberID"));
            // Matches on a fragment of the customer name within E1's contacts.
            Assert.Equal("N2", Column(net.GetDataContent("E1", "南山", 2), "BillNumberID"));
            Assert.Empty(net.GetDataContent("", "北方", 0).Rows);
        });
    }
}
