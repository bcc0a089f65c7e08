/*
 * Tests the data classes behind promotional articles, recommended products and notices. Each test
 * works on a database of its own, so row numbers start again at 1. The classes return DataSets, so
 * the file has its own Column helper that reads the first table. The last test checks missing
 * rows, empty tables and pages past the end.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

/// <summary>
/// Jobs C41 (promotional articles), C42 (recommended products) and C43 (notices), each on a
/// database of its own, and the rules their shared data class rests on.
/// </summary>
[Collection("database")]
public class ManageContentTests
{
    private readonly DatabaseFixture db;

    public ManageContentTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// Same joining as the fixture's Column, applied to the first table of a DataSet.
    /// </summary>
    private static string Column(DataSet ds, string name)
    {
        return string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(row => Convert.ToString(row[name])));
    }

    /// <summary>
    /// Returns the number that Add assigns; on a fresh database the three calls give 1, 2 and 3.
    /// </summary>
    private static int AddPromotion(IxmeRio.Belrator_ManagePromotion bll, string id, string title, string time)
    {
        return bll.Add(new Model.Belrator_ManagePromotion { ContentID_ = id, ContentTitle = title, Content = "正文" + id, Time = time, Priority = "0" });
    }

    [Fact]
    public void PromotionsAreAddedUpdatedPagedAndDeleted()
    {
        db.On("Promotion", () =>
        {
            IxmeRio.Belrator_ManagePromotion bll = new IxmeRio.Belrator_ManagePromotion();
            Assert.Equal(1, AddPromotion(bll, "A1", "一", "2024-01-05 10:00:00"));
            Assert.Equal(2, AddPromotion(bll, "A2", "二", "2024-02-05 10:00:00"));
            Assert.Equal(3, AddPromotion(bll, "A3", "三", "2024-03-05 10:00:00"));

            Model.Belrator_ManagePromotion model = bll.GetModel(2);
            model.ContentTitle = "二改";
            model.Priority = "1";
            // Update keeps the fields it was not given new values for, such as Content, and fills
            // DBTimesTamp.
            Assert.True(bll.Update(model));
            Assert.Equal("二改", bll.GetModel(2).ContentTitle);
            Assert.Equal("正文A2", bll.GetModel(2).Content);
            Assert.NotEqual(DateTime.MinValue, bll.GetModel(2).DBTimesTamp);

            // With no order field, rows sort by Num descending: rows 1 to 2 are 3 and 2, and rows
            // 3 to 4 hold only A1.
            Assert.Equal("3,2", Column(bll.GetListByPage("", "", 1, 2), "Num"));
            Assert.Equal("A1", Column(bll.GetListByPage("", "", 3, 4), "ContentID_"));
            // The condition Num>1 keeps A2 and A3, and ContentID_ orders them.
            Assert.Equal("2,3", Column(bll.GetListByPage("Num>1", "ContentID_", 1, 20), "Num"));
            // A2 comes first because its Priority was raised to 1.
            Assert.Equal("A2", Column(bll.GetList(1, "", "Priority desc"), "ContentID_"));
            Assert.Equal("A1,A2", Column(bll.GetList("Time<'2024-03'"), "ContentID_"));
            Assert.Equal(2, bll.GetRecordCount("Time<'2024-03'"));
            // The date range includes February's article only.
            Assert.Equal("A2", string.Join(",", bll.GetTable("2024-02-01", "2024-02-29").Rows.Cast<DataRow>().Select(r => r["ContentID_"])));

            // Sets Priority on every row at once; it returns false when there are no rows.
            Assert.True(bll.updatepriority("0"));
            Assert.Equal("0,0,0", Column(bll.GetAllList(), "Priority"));

            Assert.True(bll.Delete(1));
            // The number list is put into SQL as given, space included.
            Assert.True(bll.DeleteList("2, 3"));
            Assert.Equal(0, bll.GetCount());
        });
    }

    [Fact]
    public void RecommendedProductsAreAddedUpdatedPagedAndDeleted()
    {
        db.On("Recommended", () =>
        {
            IxmeRio.Belrator_ManageRecommended bll = new IxmeRio.Belrator_ManageRecommended();
            int first = bll.Add(new Model.Belrator_ManageRecommended { PTypeID_ = "00001", UserCode = "P001", FullName = "手机A", Leveal = 1, Sonnum = 0, Price = "1999", Priority = "2" });
            int second = bll.Add(new Model.Belrator_ManageRecommended { PTypeID_ = "00002", UserCode = "P002", FullName = "手机B", Priority = "1" });

            Model.Belrator_ManageRecommended model = bll.GetModel(second);
            // Leveal was not set on the second product and reads back as null.
            Assert.Null(model.Leveal);
            model.Price = "2999";
            model.Soncount = 3;
            Assert.True(bll.Update(model));
            // Numeric columns read back as decimals.
            Assert.Equal(3m, bll.GetModel(second).Soncount);
            Assert.Equal(1m, bll.GetModel(first).Leveal);

            // Ascending Priority puts P002 (1) ahead of P001 (2).
            Assert.Equal("P002,P001", Column(bll.GetListByPage("", "Priority", 1, 10), "UserCode"));
            Assert.Equal("2999", bll.GetModelList("UserCode='P002'").Single().Price);
            Assert.Equal(2, bll.GetCount());

            // Delete needs both the type ID and the number.
            Assert.True(bll.Delete("00001", first));
            Assert.Equal("00002", bll.GetModelList("").Single().PTypeID_);
        });
    }

    [Fact]
    public void NoticesAreAddedUpdatedPagedAndDeleted()
    {
        db.On("Notice", () =>
        {
            IxmeRio.Belrator_ManageNotice bll = new IxmeRio.Belrator_ManageNotice();
            // Lists the employees from the sample data.
            Assert.Equal("E001,E002", string.Join(",", bll.GetALluser().Rows.Cast<DataRow>().Select(r => r["UserCode"])));
            int num = bll.Add(new Model.Belrator_ManageNotice { NoticeID_ = "N1", NoticeTitle = "放假", NoticeContent = "周五放假", Time = "2024-05-01", EmployeeID = "00001", EmployeeName = "业务员一" });
            bll.Add(new Model.Belrator_ManageNotice { NoticeID_ = "N2", NoticeTitle = "开会", Time = "2024-05-02" });

            Model.Belrator_ManageNotice model = bll.GetModel(num);
            model.NoticeContent = "周四放假";
            Assert.True(bll.Update(model));
            Assert.Equal("周四放假", bll.GetModelList("NoticeID_='N1'").Single().NoticeContent);
            Assert.Equal("业务员一", bll.GetModel(num).EmployeeName);

            // One row per page, newest first, so page 1 holds N2.
            Assert.Equal("N2", Column(bll.GetListByPage("", "", 1, 1), "NoticeID_"));
            Assert.Equal(2, bll.GetRecordCount(""));

            // Delete takes both the notice ID and its number.
            Assert.True(bll.Delete("N1", num));
            Assert.Equal("N2", bll.DataTableToList(bll.GetAllList().Tables[0]).Single().NoticeID_);
        });
    }

    [Fact]
    public void MissingRowsEmptyTablesAndPagesPastTheEnd()
    {
        db.On("ManageRules", () =>
        {
            IxmeRio.Belrator_ManagePromotion bll = new IxmeRio.Belrator_ManagePromotion();
            // On an empty table GetMaxId gives 1, and afterwards it gives the highest number plus
            // one.
            Assert.Equal(1, bll.GetMaxId());
            Assert.False(bll.updatepriority("0"));
            Assert.Empty(bll.GetModelList(""));
            int num = AddPromotion(bll, "A1", "一", "2024-01-05");
            Assert.Equal(num + 1, bll.GetMaxId());

            // Exists and Delete need both the ID and the number
            Assert.True(bll.Exists("A1", num));
            Assert.False(bll.Exists("A1", num + 1));
            Assert.False(bll.Exists("A9", num));
            Assert.False(bll.Delete("A9", num));
            // A number with no row yields a null model, and Delete returns false for it.
            Assert.Null(bll.GetModel(num + 1));
            Assert.False(bll.Delete(num + 1));

            // Rows 2 to 3 do not exist with only one article.
            Assert.Equal(0, bll.GetListByPage("", "", 2, 3).Tables[0].Rows.Count);
            Assert.Equal(0, bll.GetTable("2024-02-01", "2024-02-29").Rows.Count);
            // The failed deletes above left A1 in place.
            Assert.True(bll.Exists("A1", num));
        });
    }
}
