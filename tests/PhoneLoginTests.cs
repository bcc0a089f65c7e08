/*
 * Tests for phone login and password change, account-set lookup, edition, server clock, handset
 * registration and the handset list, each on databases made by the shared fixture. Console points
 * the fixture at another database for a block of console-side calls and always switches back to
 * "Belrator", which the other calls expect. Registration answers are compared as code strings. No
 * licence written here lets a phone in, so the tests pin the refusal codes and the list and stop
 * operations on seeded rows.
 */
using System;
using System.Data;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Phone jobs P1 (log in, password), P2 (account sets), P3 (version), P4 (server clock) and P5
/// (handset registration). No test writes a registration that passes.
/// </summary>
[Collection("database")]
public class PhoneLoginTests
{
    private readonly DatabaseFixture db;

    public PhoneLoginTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Runs the console's work on the database Name.
    /// </summary>
    private void Console(string Name, Action work)
    {
        db.Use(Name);
        try
        {
            work();
        }
        finally
        {
            // Runs in finally so that a failed assertion inside work still returns the collection
            // to the default database.
            db.Use("Belrator");
        }
    }

    [Fact]
    public void LoginChecksTheUsersOfTheAccountSet()
    {
        string DbName = db.CreateDatabase("PhoneUsers");
        ManyDbUtil.FastSql(DbName, "insert into Belrator_User(Num,LoginId,PassWord,Deleted) values ('1','E001','pw','0'),('2','E002','pw','1')");
        LoginIF login = new LoginIF();
        // Login succeeds only for an existing, undeleted user with the matching password. An empty
        // login, a deleted user, a wrong password or a database without these users all fail.
        Assert.True(login.GetLogin(DbName, "E001", "pw"));
        Assert.False(login.GetLogin(DbName, "E001", "bad"));
        Assert.False(login.GetLogin(DbName, "", "pw"));
        Assert.False(login.GetLogin(DbName, "E002", "pw"));
        Assert.False(login.GetLogin("Belrator", "E001", "pw"));

        // Result codes: "3" for an unknown or deleted login, "1" for a wrong old password, and "0"
        // on success, after which the new password logs in.
        Assert.Equal("3", login.UpdatePassword(DbName, "E009", "pw", "new"));
        Assert.Equal("3", login.UpdatePassword(DbName, "E002", "pw", "new"));
        Assert.Equal("1", login.UpdatePassword(DbName, "E001", "bad", "new"));
        Assert.Equal("0", login.UpdatePassword(DbName, "E001", "pw", "new"));
        Assert.True(login.GetLogin(DbName, "E001", "new"));

        DealersLoginIFBLL dealers = new DealersLoginIFBLL();
        // The dealer edition changes the same user's password and returns "0"; the previous
        // password then stops working.
        Assert.Equal("0", dealers.UpdatePassword(DbName, "经销商版", "E001", "new", "pw2"));
        Assert.True(dealers.GetLogin(DbName, "经销商版", "E001", "pw2"));
        Assert.False(dealers.GetLogin(DbName, "经销商版", "E001", "new"));
    }

    [Fact]
    public void AccountSetsAreFoundByCodeAndByVirtualName()
    {
        db.CreateDatabase("PhoneZT");
        db.CreateDatabase("Hosted");
        Console("Hosted", () =>
        {
            new IxmeRio.Install().CreateZt();
            new IxmeRio.SetIntercalate().AddZTinfo("H01", "托管", "1", "标准版", "标准版", "HostedData");
        });
        Console("PhoneZT", () =>
        {
            new IxmeRio.Install().CreateZt();
            new IxmeRio.SetIntercalate().AddZTinfo("Z01", "本地", "1", "标准版", "标准版", "PhoneUsers");
            TestZT zt = new TestZT();
            // GetList finds only codes registered in the current console database, so the hosted
            // H01 is not found. The virtual lookups search the named database and return its code
            // together with its data database name.
            Assert.True(zt.GetList("Z01"));
            Assert.False(zt.GetList("H01"));
            Assert.Equal("Z01", Column(zt.GetListData(), "ZTCode"));
            Assert.True(zt.GetListvirytual("H01", "Hosted"));
            Assert.False(zt.GetListvirytual("Z01", "Hosted"));
            Assert.Equal("H01/HostedData", Column(zt.GetListvirtualData("Hosted"), "ZTCode") + "/" + Column(zt.GetListvirtualData("Hosted"), "SqlDatatBase"));
            Assert.Equal("H01", Column(new BLL.LoginBLL().getZTInfo("Hosted"), "ZTCode"));
        });
    }

    [Fact]
    public void VersionIsTheInstalledEdition()
    {
        Assert.Equal("标准版", new TestVersion().GetList("Belrator"));
    }

    [Fact]
    public void ClockIsTheDatabaseServers()
    {
        GetDBtime clock = new GetDBtime();
        // Both clocks are read from the database and may differ from the local clock by at most
        // five seconds either way.
        Assert.InRange((DateTime.Parse(clock.GetTimes("Belrator")) - DateTime.Now).TotalSeconds, -5, 5);
        Assert.InRange((DateTime.Parse(clock.GetTimesDealers("Belrator")) - DateTime.Now).TotalSeconds, -5, 5);
    }

    [Fact]
    public void PhoneIsRefusedOnAnUnregisteredAccountSet()
    {
        string DbName = db.CreateDatabase("PhoneSeats");
        Belrator_Data phones = new Belrator_Data();
        // With no licence, GetRegisterr is false and Register answers "1".
        Assert.False(phones.GetRegisterr(DbName));
        Assert.Equal("1", phones.Register(DbName, "0", "IMEI1", "安卓", "138", "E001", "业务员一", "王一"));
        Assert.Equal("", phones.MD5Decrypt("KEY", phones.GetPCMACaddress()));

        // a trial licence with one seat, as the console writes it
        Console(DbName, () => new IxmeRio.Belrator_DelarsRegister().Update(new Model.Belrator_DealersRegister
        {
            FirstStartTime = "2026-12-01", RegisterUsercount = "1", Type = "试用版", IsStop = "False"
        }));
        // Even a one-seat trial licence written through the console class does not admit the
        // phone. The local, dealer and virtual Register calls all still answer "1" and add no row.
        Assert.False(phones.GetRegisterr(DbName));
        Assert.Equal("1", phones.Register(DbName, "0", "IMEI1", "安卓", "138", "E001", "业务员一", "王一"));
        Assert.Equal("1", new Belrator_DealersRegister().Register(DbName, "试用版", "0", "IMEI1", "安卓", "138", "E001", "业务员一", "王一"));
        Assert.Equal("1", new Belrator_VirtualData().Register("Belrator", "0", "IMEI1", "安卓", "138", "E001", "业务员一", "王一", DbName));
        Assert.Empty(phones.GetRegister(DbName, "").Rows);

        ManyDbUtil.FastSql(DbName, "insert into Belrator_UserRegister(GUID,IMEI) values ('G1','IMEI1')");
        // With one handset row already present, a new IMEI gets "2". The known IMEI1 with flag "1"
        // gets "1" until UpdateOne stops it, and then gets "3".
        Assert.Equal("2", phones.Register(DbName, "0", "IMEI2", "安卓", "139", "E002", "业务员二", "李二"));
        Assert.Equal("1", phones.Register(DbName, "1", "IMEI1", "安卓", "138", "E001", "业务员一", "王一"));
        Assert.True(phones.UpdateOne(DbName, "IMEI1"));
        Assert.Equal("3", phones.Register(DbName, "1", "IMEI1", "安卓", "138", "E001", "业务员一", "王一"));
        // The seeded row is left as it was: GUID G1 with an empty LoginID.
        Assert.Equal("G1/", Column(phones.GetRegister(DbName, ""), "GUID") + "/" + Column(phones.GetRegister(DbName, ""), "LoginID"));
    }

    [Fact]
    public void PhonesAreListedUpdatedStoppedAndReenabled()
    {
        string DbName = db.CreateDatabase("PhoneList");
        ManyDbUtil.FastSql(DbName, "insert into Belrator_UserRegister(GUID,LoginID,LoginName,IMEI,PhoneType) values "
            + "('G1','E001',N'业务员一','IMEI1',N'安卓'),('G2','E002',N'业务员二','IMEI2',N'苹果'),('G3','E003',N'经理','IMEI3',N'安卓')");
        Belrator_Data phones = new Belrator_Data();
        // The third argument matches the name as a substring, the fourth the phone type, and the
        // fifth the phone number.
        Assert.Equal("IMEI1,IMEI3", Column(phones.GetisstopUserRegister(DbName, "", "", "安卓", ""), "IMEI"));
        Assert.Equal("IMEI1,IMEI2", Column(phones.GetisstopUserRegister(DbName, "", "业务员", "", ""), "IMEI"));
        int count = 0;
        // The first int is the page size and the second the 1-based page. With Num descending the
        // rows are IMEI3, IMEI2, IMEI1, so size 2, page 2 gives IMEI1, and count is set to all 3
        // matches. Likewise size 1, page 2 of the Android rows gives IMEI3, with count 2.
        Assert.Equal("IMEI1", Column(phones.GetisstopUserRegister(DbName, "", "", "", "", 2, 2, ref count, "Num desc"), "IMEI"));
        Assert.Equal(3, count);
        Assert.Equal("IMEI3", Column(phones.GetisstopUserRegister(DbName, "", "", "安卓", "", 1, 2, ref count, ""), "IMEI"));
        Assert.Equal(2, count);

        Assert.True(phones.UpdateUser(DbName, "G2", "李二", "安卓", "139"));
        Assert.True(phones.UpdateUserUpID(DbName, "G2", "G1"));
        Assert.Equal("IMEI2/G1", Column(phones.GetisstopUserRegister(DbName, "", "", "", "139"), "IMEI") + "/" + Column(phones.GetRegister(DbName, "GUID='G2'"), "UpID"));
        Assert.True(phones.UpdateOne(DbName, "IMEI2"));
        // UpdateOne is false for an IMEI with no row.
        Assert.False(phones.UpdateOne(DbName, "IMEI9"));
        Assert.Equal("IMEI2", Column(phones.GetRegister(DbName, "IsStop='1'"), "IMEI"));
        // deleted with "1" marks G3 deleted and hides it from the Deleted='0' list; "0" brings it
        // back.
        Assert.True(phones.deleted(DbName, "G3", "1"));
        Assert.Equal("IMEI1,IMEI2", Column(phones.GetRegister(DbName, "Deleted='0'"), "IMEI"));
        Assert.True(phones.deleted(DbName, "G3", "0"));
        Assert.Equal("IMEI1,IMEI2,IMEI3", Column(phones.GetRegister(DbName, "Deleted='0'"), "IMEI"));

        // a virtual account's phones are in its own database
        Belrator_VirtualData hosted = new Belrator_VirtualData();
        // The virtual calls take the default database first and the account's data database last,
        // and act on the latter: IMEI3 ends up stopped in DbName.
        Assert.True(hosted.UpdateOne("Belrator", "IMEI3", DbName));
        Assert.True(hosted.UpdateUser("Belrator", "G3", "张三", "苹果", "137", DbName));
        Assert.Equal("IMEI3", Column(hosted.GetisstopUserRegister("Belrator", "", "", "", "137", DbName), "IMEI"));
        Assert.Equal("IMEI2,IMEI3", Column(phones.GetRegister(DbName, "IsStop='1'"), "IMEI"));
    }
}
