/*
 * Tests for customer notes written and finished from the phone, and for customer contacts and the
 * communication log, each on a fresh fixture database. Users are seeded so that names resolve in
 * the note results. Finishing a note records who finished it and when, and succeeds only once.
 */
using System;
using System.Linq;
using BLL.Interface;
using KCUtil;
using Xunit;

/// <summary>
/// Jobs P14 (customer notes from the phone) and P15 (contacts and the communication log).
/// </summary>
[Collection("database")]
public class PhoneNoteContactTests
{
    private readonly DatabaseFixture db;

    public PhoneNoteContactTests(DatabaseFixture db)
    {
        this.db = db;
    }

    [Fact]
    public void NoteIsWrittenThenFinished()
    {
        string DbName = db.CreateDatabase("Note1");
        ManyDbUtil.FastSql(DbName, "insert into Belrator_User(Num,LoginId,LoginName) values ('1','E001',N'业务员一'),('2','E002',N'业务员二')");
        Belrator_BTypeNoteBLL bll = new Belrator_BTypeNoteBLL();
        string today = DateTime.Today.ToString("yyyy-MM-dd");
        // The note's date is set when it is written, so the queries below use today as their
        // range.
        Assert.True(bll.InsertData(DbName, "标准版", "E001", "00001", "补货", ""));
        Assert.True(bll.InsertData(DbName, "标准版", "E002", "00002", "收款", ""));

        // State "0" keeps unfinished notes and the last argument keeps those written by E001. The
        // open note comes back with the customer's name and an empty CompleteDate.
        var open = Assert.Single(bll.GetBelrator_BTypeNote(DbName, "标准版", "E001", "", "", "", "0", "E001"));
        Assert.Equal("业务员一/东方商行/补货/0/", open.UserName + "/" + open.BTypeName + "/" + open.Content + "/" + open.State + "/" + open.CompleteDate);
        Assert.StartsWith(today, open.NoteDate);
        Assert.True(bll.FinishData(DbName, "标准版", "E002", open.NoteID, "已补"));
        // A note already finished cannot be finished again, so the second call returns false.
        Assert.False(bll.FinishData(DbName, "标准版", "E002", open.NoteID, "again"));

        // Filtering on customer 00001 over today with state "1" gives the finished note, carrying
        // the finisher's id and name.
        var done = Assert.Single(bll.GetBelrator_BTypeNote(DbName, "标准版", "E001", "00001", today, today, "1", ""));
        Assert.Equal("E002/业务员二", done.UserID2 + "/" + done.UserName2);
        Assert.StartsWith(today, done.CompleteDate);
        Assert.Equal("收款", Assert.Single(bll.GetBelrator_BTypeNote(DbName, "标准版", "E001", "", "", "", "0", "")).Content);
        // An empty state lists both notes, open and finished; a range with no notes gives an empty
        // list.
        Assert.Equal(2, bll.GetBelrator_BTypeNote(DbName, "标准版", "E001", "", "", "", "", "").Count);
        Assert.Empty(bll.GetBelrator_BTypeNote(DbName, "标准版", "E001", "", "2000-01-01", "2000-01-31", "", ""));
    }

    [Fact]
    public void ContactAndCommunicationAreAddedAndListed()
    {
        string DbName = db.CreateDatabase("Contact1");
        MyCustomerNetworkBLL bll = new MyCustomerNetworkBLL();
        Assert.Equal(1, bll.Add(DbName, new Model.MyCustomerNetwork
        {
            BillNumberID = "N1", LoginID = "E001", LoginName = "业务员一", CustomID = "00001", CustomName = "东方商行", Person = "王一", TypeName = "Buyer", Tel = "138"
        }));
        // MyCustomerCommunicateAdd returns the new row's identity, so the next add is first + 1.
        // That second row has no person or date.
        int first = bll.MyCustomerCommunicateAdd(DbName, new Model.MyCustomerCommunicate
        {
            BillNumberID = "G1", LoginID = "E001", LoginName = "业务员一", CustomID = "00001", CustomName = "东方商行", Person = "王一", BillDate = "2024-05-06", Content = "谈价"
        });
        Assert.Equal(first + 1, bll.MyCustomerCommunicateAdd(DbName, new Model.MyCustomerCommunicate { BillNumberID = "G2", CustomID = "00001", Content = "送样" }));

        // The IxmeRio classes work on the fixture's current database, so Use points them at DbName
        // and finally restores "Belrator".
        db.Use(DbName);
        try
        {
            var contacts = new IxmeRio.Belrator_MyCustomerNetwork().GetData("E001", "00001", 0);
            Assert.Equal("N1/王一/138", contacts.Rows[0]["BillNumberID"] + "/" + contacts.Rows[0]["Person"] + "/" + contacts.Rows[0]["Tel"]);
            var log = util.GetResultBySql("select Person,Content,BillDate from MyCustomerCommunicate where CustomID='00001' order by Num").Tables[0];
            // The log is read in insertion order, and the second row's null Person adds nothing to
            // the joined text.
            Assert.Equal("王一谈价,送样", string.Join(",", log.Rows.Cast<System.Data.DataRow>().Select(r => r["Person"] + "" + r["Content"])));
            Assert.Equal(new DateTime(2024, 5, 6), log.Rows[0]["BillDate"]);
        }
        finally
        {
            db.Use("Belrator");
        }
    }
}
