using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using IxmeRio;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C4 (machine identity), C5 (registration, trial and expiry, time source), C6 (phone-user
/// seats) and C7 (IMEI list). No test writes a registration that passes.
/// </summary>
[Collection("database")]
public class LicenceTests
{
    private readonly DatabaseFixture db;

    public LicenceTests(DatabaseFixture db)
    {
        this.db = db;
    }

    [Fact]
    public void RegisteredPcsAndTheirCustomersAreKept()
    {
        db.On("Machines", () =>
        {
            Belrator_Data data = new Belrator_Data();
            // The machine's MAC address serves as the key for machine rows.
            string mac = new Install().GetPCMACaddress();
            Assert.True(data.insertinfo(mac, "U1"));
            // The same address and ID a second time is refused.
            Assert.False(data.insertinfo(mac, "U1"));
            Assert.True(data.insertinfo("OTHERPC", "U2"));
            // Getpc returns only this machine's row, while GetMacAddress returns both.
            Assert.Equal("U1", Column(data.Getpc(), "UniqueID"));
            Assert.Equal(2, data.GetMacAddress().Rows.Count);

            Assert.True(data.Updatep("1", "U1", mac, "K01", "公司", "省", "市", "王一", "138", "5", "0", "标准版"));
            Assert.True(data.UpdateGetRegisterID("K01", "公司", "省", "市", "1", "李二", "139", "5", "0", "标准版", "2"));
            // The registration written under ID 2 comes second in the list.
            Assert.Equal("李二", Column(data.GetAllRegisterInfo(), "Person").Split(',')[1]);
            // GetRegisterIDByDesc orders by ID descending and GetData orders ascending.
            Assert.Equal("2,1", Column(data.GetRegisterIDByDesc(), "ID"));
            Assert.Equal("1,2", Column(data.GetData(), "ID"));

            Assert.True(data.deleteinfo("OTHERPC", "U2"));
            Assert.False(data.deleteinfo("OTHERPC", "U2"));
            // Once the second machine is deleted, GetData returns no rows.
            Assert.Empty(data.GetData().Rows);
        });
    }

    [Fact]
    public void FreshInstallIsUnregisteredAndTrialDatesAreReadBack()
    {
        db.On("Licence", () =>
        {
            Belrator_Data data = new Belrator_Data();
            // A fresh database has no registration: IfRegister and GetRegister are false, GetZT is
            // 0 and there is no trial row.
            Assert.False(data.IfRegister());
            Assert.False(data.GetRegister());
            Assert.Equal("", data.GetIfRegister());
            Assert.Equal(0, data.GetZT());
            Assert.Empty(data.GetShiyong().Rows);

            // Writing a trial record makes IfRegister true while GetRegister stays false, and
            // GetZT becomes 1.
            Assert.True(new Belrator_DelarsRegister().Update(new Model.Belrator_DealersRegister
            {
                FirstStartTime = "2026-12-01", RegisterEndTime = "2026-12-31", RegisterUsercount = "3", Type = "试用版", IsStop = "False"
            }));
            Assert.True(data.IfRegister());
            Assert.False(data.GetRegister());
            Assert.Equal("", data.GetIfRegister());
            Assert.Equal(1, data.GetZT());
            Assert.Equal("2026-12-01/2026-12-31", Column(data.GetShiyong(), "FirstStartTime") + "/" + Column(data.GetShiyong(), "RegisterEndTime"));
            // DaysLeft is the whole number of days from today to the trial end, computed here the
            // same way.
            Assert.Equal((new DateTime(2026, 12, 31) - DateTime.Today).Days.ToString(), Column(data.GetUserLife(), "DaysLeft"));
            Assert.Equal("3", data.GetUserCount());
            Assert.True(data.UodateLoginDate("2026-12-14"));
            Assert.Equal("2026-12-14", data.GetLasttime());

            // Marking the record as stopped sets GetTijiao to "True" and drops GetZT back to 0.
            Assert.True(data.updateisstop("True"));
            Assert.Equal("True", data.GetTijiao());
            Assert.Equal(0, data.GetZT());
        });
    }

    [Fact]
    public void TimeComesFromTheTimeServer()
    {
        Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(DatabaseFixture.Root, "stubs", "timeserver.py") + "\" --port 0")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        try
        {
            string port = server.StandardOutput.ReadLine().Replace("PORT", "").Trim();
            // The static setting stays pointed at this port after the process is killed.
            WlgjDAL.NistTime.Server = "127.0.0.1:" + port;
            // The returned time must be within five seconds of the local clock.
            Assert.InRange((new NistTime().GetTime() - DateTime.Now).TotalSeconds, -5, 5);
        }
        finally
        {
            server.Kill();
            server.WaitForExit();
        }
        // With the server gone, GetTime throws.
        Assert.ThrowsAny<Exception>(() => new NistTime().GetTime());
    }

    [Fact]
    public void PhoneSeatsAreStoppedCountedAndTrimmed()
    {
        db.On("Seats", () =>
        {
            Belrator_Data data = new Belrator_Data();
            // False while no phone users are registered.
            Assert.False(data.IFeXISTdATa());
            foreach (string n in new[] { "1", "2", "3" })
            {
                Assert.True(data.insertuser("G" + n, "E00" + n, "业务员" + n, "IMEI" + n));
            }
            Assert.True(data.UpdateUser("G2", "李二", "安卓", "139"));
            // UpdateOne and UpdateOnelizhi put IMEI2 and IMEI3 into two different states, each
            // counted once below.
            Assert.True(data.UpdateOne("IMEI2"));
            Assert.True(data.UpdateOnelizhi("IMEI3"));
            Assert.Equal("1", data.GetCount());
            Assert.Equal("1", data.GetCountBylizhi());
            Assert.Equal("IMEI2,IMEI3", Column(data.GetisstopUserRegisterInfo(), "IMEI"));
            // IMEI2 is the only stopped user whose name contains the fragment and whose phone type
            // matches.
            Assert.Equal("IMEI2", Column(data.GetisstopUserRegister("", "业务员", "安卓", "", ""), "IMEI"));
            Assert.Equal("IMEI2", Column(data.GetUserRegisterInfo("", "", "2", "139"), "IMEI"));

            // After UpdateOneByJIE and QiUser, GetUserRegisterInfo lists all three users again.
            Assert.True(data.UpdateOneByJIE("IMEI3"));
            Assert.True(data.QiUser("0", "2"));
            Assert.Equal("IMEI1,IMEI2,IMEI3", Column(data.GetUserRegisterInfo(), "IMEI"));
            // After deleted for G1 the count is 2, yet IMEI1 still appears in the later listing,
            // so the row itself stays.
            Assert.True(data.deleted("G1", "1"));
            Assert.Equal(2, data.GetUserRegisterCount());
            Assert.Equal("IMEI2", Column(data.GetisstopUserRegister("", "", "", "", "0"), "IMEI").Split(',')[0]);

            // Detdeleteone shows the row that deleteone with the same number then removes.
            Assert.Equal("IMEI3", Column(data.Detdeleteone(2), "IMEI"));
            Assert.True(data.deleteone(2));
            Assert.Equal("IMEI1,IMEI2", Column(data.GetisstopUserRegister("", "", "", "", ""), "IMEI"));
            // Removes every phone user, so IFeXISTdATa is false again.
            Assert.True(data.DelAllUser());
            Assert.False(data.IFeXISTdATa());
        });
    }

    [Fact]
    public void DealerPhoneUsersAreListedByDealer()
    {
        db.On("DealerSeats", () =>
        {
            Belrator_DelarsRegister dealers = new Belrator_DelarsRegister();
            Assert.True(dealers.insertuser("G1", "E001", "业务员一", "IMEI1"));
            Assert.True(dealers.insertuser("G2", "E002", "业务员二", "IMEI2"));
            // Assigns G2 to dealer '00001' by SQL so that the dealer filter below has a match.
            KCUtil.util.FastSql("update Belrator_UserRegister set BTypeID='00001' where GUID='G2'");
            Assert.True(dealers.UpdateSettrue("G2", "1"));
            Assert.Equal("IMEI2", Column(dealers.GetisstopUserRegister("", "", "", "", "", "00001"), "IMEI"));
            Assert.Equal("IMEI2", Column(dealers.GetisstopUserRegisterInfo(), "IMEI"));
        });
    }

    [Fact]
    public void ImeiListIsKeptByImei()
    {
        db.On("Imei", () =>
        {
            Belrator_IMEIUSE imeis = new Belrator_IMEIUSE();
            Assert.True(imeis.Add(new Model.Belrator_IMEIUSE { IMEI = "IMEI1", LoginID = "E001" }));
            Assert.True(imeis.Add(new Model.Belrator_IMEIUSE { IMEI = "IMEI2", LoginID = "E002" }));
            Assert.True(imeis.Add(new Model.Belrator_IMEIUSE { IMEI = "IMEI3", LoginID = "E003" }));
            Assert.True(imeis.Exists("IMEI2"));
            Assert.False(imeis.Exists("IMEI9"));
            Assert.True(imeis.Update(new Model.Belrator_IMEIUSE { IMEI = "IMEI2", LoginID = "E009" }));
            Assert.Equal("E009", imeis.GetModel("IMEI2").LoginID);
            Assert.Null(imeis.GetModel("IMEI9"));
            // Rows are ordered by IMEI, and rows 2 to 2 of that order hold only IMEI2.
            Assert.Equal("IMEI2", Column(imeis.GetListByPage("", "IMEI", 2, 2).Tables[0], "IMEI"));
            // The top two rows in descending IMEI order.
            Assert.Equal("IMEI3,IMEI2", Column(imeis.GetList(2, "", "IMEI desc").Tables[0], "IMEI"));

            // The argument is a comma list of quoted IMEIs.
            Assert.True(imeis.DeleteList("'IMEI1','IMEI3'"));
            // IMEI1 is already gone, so Delete returns false.
            Assert.False(imeis.Delete("IMEI1"));
            Assert.Equal("IMEI2", string.Join(",", imeis.GetModelList("").Select(m => m.IMEI)));
            Assert.Equal(1, imeis.GetRecordCount(""));
        });
    }
}
