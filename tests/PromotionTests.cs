/*
 * Exercises the time-limited promotion class and the buy-gift promotion class against a database
 * of their own per test. Each test writes promotion headers, customer and product scopes and gift
 * rows through one class, then reads them back through the lookups of both. The two instances
 * share only the database that db.On selects, so every call must run inside the On callback.
 * AddPromotion and Found wrap the common write and search calls, so the assertions vary only
 * codes, customer, product and dates.
 */
using System;
using System.Data;
using System.Linq;
using IxmeRio;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Job C40 (time-limited and buy-gift promotions with their scopes and gifts) and C1's product
/// units, each on a database of its own.
/// </summary>
[Collection("database")]
public class PromotionTests
{
    private readonly DatabaseFixture db;
    private readonly belrator_timepromotion time = new belrator_timepromotion();
    private readonly Belrator_TakeGiftPromotion gift = new Belrator_TakeGiftPromotion();

    public PromotionTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Saves a header whose start date also serves as its bill date, and returns as text the value
    /// that Add gives back. Later scope, gift, lookup and delete calls take that value, not the
    /// BillCode, as the bill key.
    /// </summary>
    private string AddPromotion(string code, string start, string end)
    {
        return time.Add_Belrator_PromoRule(new Model.Belrator_PromoRule { BillCode = code, BillName = "促销" + code, BillDate = start, StartDate = start, EndDate = end, Comment = "春节" }).ToString();
    }

    /// <summary>
    /// Searches through the gift class with only customer, product and the date window set, all
    /// other filters empty, and returns the BillCode column. An empty string means no promotion
    /// matched, as the March search shows.
    /// </summary>
    private string Found(string cusid, string pid, string starttime, string endtime)
    {
        return Column(gift.GetPrmnotionData("", cusid, "", "", pid, "", "", starttime, endtime), "BillCode");
    }

    [Fact]
    public void PromotionWithProductCustomerAndGiftIsReadBackThroughEachLookup()
    {
        db.On("Promo1", () =>
        {
            string bill = AddPromotion("CX001", "2024-01-01", "2024-01-31");
            // The price and the last argument come back from the product lookup as Price 1888 and
            // QTY 2 for product 00001, shown there as P001.
            Assert.True(time.Add_Pconfig(bill, "00001", "1", "台", "1888", "特价", "2") > 0);
            Assert.True(time.Add_Bconfig(bill, "00001", "0") > 0);
            Assert.True(new Belrator_PromoRule_list().Add_Belrator_PromoRule_list(new Model.Belrator_PromoRule_list
            { BillNumberID = bill, BuyCoditionQty = "2", Giftid = "00002", GiftUsercode = "P002", GiftFullname = "手机B", GiftQty = "1", Unitname = "台" }) > 0);

            Assert.Equal("促销CX001", Column(gift.GetAllPromotionData(bill), "BillName"));
            DataRow product = gift.GetAllPromotionPtypeData("标准版", bill).Rows.Cast<DataRow>().Single();
            Assert.Equal("P001 手机A 1888 2", string.Join(" ", product["UserCode"], product["FullName"], product["Price"], product["QTY"]));
            Assert.Equal("C001", Column(time.GetAllPromotionbtypeData("标准版", bill), "UserCode"));
            // No employee scope was added, so the employee lookup for this bill has no rows.
            Assert.Equal(0, gift.GetAllPromotionEtypeData("标准版", bill).Rows.Count);
            Assert.Equal("P002:1", string.Join(",", gift.GetAllPromotionGiftData(bill).Rows.Cast<DataRow>().Select(r => r["GiftUsercode"] + ":" + r["GiftQty"])));

            // The update finds the gift row by bill and gift id and changes exactly one row. The
            // read-back shows quantity 3 in place of 1.
            Assert.Equal(1, new Belrator_PromoRule_list().update_Belrator_PromoRule_list(new Model.Belrator_PromoRule_list { BillNumberID = bill, Giftid = "00002", GiftUsercode = "P002", GiftQty = "3" }));
            Assert.Equal("3", Column(gift.GetAllPromotionDatabyid(bill), "GiftQty"));
            // CX001 matches with the first character of its comment, customer and product 00001,
            // and a 10 to 20 January window that lies inside its 1 to 31 January dates.
            Assert.Equal("CX001", Column(time.GetPrmnotionData("春", "00001", "", "", "00001", "2024-01-01", "2024-01-01", "2024-01-10", "2024-01-20"), "BillCode"));
            Assert.Equal("CX001", Column(time.GetMaxBIllcode(), "BillCode"));

            // scopes are chosen from the accounting trees
            Assert.Equal("S0101,S0102", Column(time.GetAllStockByid("标准版", "00001"), "UserCode"));
            // Under 00001 the stock lookup returns the two children S0101 and S0102, while the
            // other lookup under 00000 returns only S01.
            Assert.Equal("S01", Column(time.GetAllStockByidOther("标准版", "00000"), "UserCode"));
            Assert.Equal("E002", Column(time.GetAllmohuEmployee("标准版", "1", "二"), "UserCode"));
        });
    }

    [Fact]
    public void DatesScopesAndDeletingAPromotionWithItsScopes()
    {
        db.On("Promo2", () =>
        {
            string limited = AddPromotion("CX001", "2024-01-01", "2024-01-31");
            time.Add_Bconfig(limited, "00001", "0");
            time.Add_Pconfig(limited, "00001", "1", "台", "1888", "", "1");
            string open = AddPromotion("CX002", "2024-01-15", "2024-02-15");

            // outside its dates
            Assert.Equal("CX002", Found("", "", "2024-02-01", "2024-02-10"));
            // Neither promotion covers March, so Found returns an empty string rather than
            // failing.
            Assert.Equal("", Found("", "", "2024-03-01", "2024-03-31"));
            // no customer or product scope: every customer and product
            Assert.Equal("CX001,CX002", Found("00001", "00001", "2024-01-20", "2024-01-20"));
            // Customer 00002 is outside CX001's customer scope, so only the unscoped CX002
            // remains. The next line shows the same for product 00002.
            Assert.Equal("CX002", Found("00002", "", "2024-01-20", "2024-01-20"));
            Assert.Equal("CX002", Found("", "00002", "2024-01-20", "2024-01-20"));
            Assert.Equal("CX002", Column(time.GetSaleData("标准版", "2024-01-01", "2024-01-31", "00002"), "BillCode"));

            Assert.True(time.ifexists("CX001"));
            Assert.False(time.ifexists("CX009"));
            Assert.True(time.ifexistsname("促销CX002"));
            // iftimeexists is false for CX001 even though that code exists. It turns true only for
            // CX003, whose start and end are today, so this check depends on the current day.
            Assert.False(time.iftimeexists("CX001"));
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            AddPromotion("CX003", today, today);
            Assert.True(time.iftimeexists("CX003"));
            Assert.Equal("CX003", Column(time.GetMaxttBIllcode(), "BillCode"));

            // Deleting by the bill key removes the header and its customer and product scopes. A
            // second delete of the same key returns false because nothing is left to remove.
            Assert.True(time.DelAll(limited));
            Assert.Equal(0, time.GetAllPromotionData(limited).Rows.Count);
            Assert.Equal(0, time.GetAllPromotionbtypeData("标准版", limited).Rows.Count);
            Assert.Equal(0, time.GetAllPromotionPtypeData("标准版", limited).Rows.Count);
            Assert.False(time.DelAll(limited));
            // Only CX001 is gone, so the other two remain in code order.
            Assert.Equal("CX002,CX003", Column(time.GetAllPromoInfo(), "BillCode"));
        });
    }

    [Fact]
    public void ProductUnitsAreFilledFromTheAccountingDatabaseOnce()
    {
        db.On("PromoUnits", () =>
        {
            // The fill runs twice, yet the read below still yields the single value for product
            // 00001, so a repeated fill adds no duplicate unit. Product 00009 gets no unit at all.
            gift.InsertPtypeUnits("标准版");
            gift.InsertPtypeUnits("标准版");
            Assert.Equal("台", Column(time.GetPtypeUnit("00001"), "UnitName"));
            Assert.Equal(0, time.GetPtypeUnit("00009").Rows.Count);
        });
    }
}
