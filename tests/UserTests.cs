/*
 * Checks the login-user, employee and rights classes. The tests that write run their body inside
 * db.On with a database name, and the employee search reads the configured database. Column,
 * imported statically from DatabaseFixture, joins a column's values with commas so a whole result
 * compares as one string. The rights test loads template rows, copies them to user u1 and then
 * from u1 to u2, and checks that each copy replaces the target's earlier rows.
 */
using System;
using System.Data;
using System.Linq;
using IxmeRio;
using Xunit;
using static DatabaseFixture;

/// <summary>
/// Jobs C13 (employees and login users) and C14 (function rights and their templates), on a
/// database of their own.
/// </summary>
[Collection("database")]
public class UserTests
{
    private readonly DatabaseFixture db;

    public UserTests(DatabaseFixture db)
    {
        this.db = db;
    }

    /// <summary>
    /// ExecSql reports success as a bool, which the helper asserts for each row.
    /// </summary>
    private static void AddUser(Belrator_User users, string Num, string LoginId, string LoginName, string ETypeID_, string Deleted)
    {
        Assert.True(users.ExecSql("insert into Belrator_User(Num,LoginId,LoginName,PassWord,ETypeID_,Deleted) values ('" + Num + "','" + LoginId + "',N'" + LoginName + "','pw','" + ETypeID_ + "','" + Deleted + "')"));
    }

    [Fact]
    public void EmployeesLoginUsersAreAddedFoundAndTrimmed()
    {
        db.On("Users", () =>
        {
            Belrator_User users = new Belrator_User();
            AddUser(users, "01", "u1", "一号", "00001", "0");
            AddUser(users, "02", "u2", "二号", "00002", "1");
            AddUser(users, "03", "u3", "三号", "00002", "0");

            // u2 has Deleted '1': IFexist still finds it, while IFexistone does not.
            Assert.True(users.IFexist("u2"));
            Assert.False(users.IFexistone("u2"));
            Assert.True(users.IFexistone("u1"));
            Assert.False(users.IFexist("u9"));
            // One code per login user whose employee matches, deleted u2 included: u1 maps to
            // E001, and u2 and u3 to E002.
            Assert.Equal("E001,E002,E002", Column(users.GetUserList("标准版", "FullName", "业务员"), "UserCode"));
            Assert.Equal("u2,u3", Column(users.GetUserList("标准版", "UserCode", "E002"), "LoginId"));
            Assert.Equal("pw", Column(users.GetBelratorUser("u3"), "PassWord"));
            Assert.Empty(users.GetBelratorUserbyllid("u9").Rows);
            Assert.Equal("u1,u2,u3", Column(users.GetBelratorUser(), "LoginId"));
            Assert.Equal("u2", Column(users.GetMohuBelratorUser("LoginName", "二"), "LoginId"));
            // Each employee with a login user is listed once.
            Assert.Equal("E001,E002", Column(users.SqlStrLoginUserSet("标准版"), "UserCode"));
            Assert.Equal("E001,E002", Column(users.SqlStrLoginUserSetone("标准版"), "UserCode"));

            // Removes u3, as the listing below shows. A second call finds nothing to remove and
            // returns false.
            Assert.True(users.deluser(2));
            Assert.False(users.deluser(2));
            Assert.Equal("u1,u2", Column(users.GetBelratorUser(), "LoginId"));
            // With u3 gone and u2 marked deleted, only E001 keeps an active login user.
            Assert.Equal("E001", Column(users.SqlStrLoginUserSetone("标准版"), "UserCode"));

            Belrator_DelarsUser dealers = new Belrator_DelarsUser();
            Assert.True(dealers.UdatelOginuser("u1", "新名"));
            Assert.True(dealers.Udatebtypeidf("u1", "00002"));
            // Updating a login id that does not exist returns false.
            Assert.False(dealers.UdatelOginuser("u9", "无"));
            DataTable u1 = dealers.GetBelratorUser("u1");
            Assert.Equal("新名/00002", Column(u1, "LoginName") + "/" + Column(u1, "BTypeID"));
            users.ExecSql("insert into BTypeVisit(BTypeCode,AddUser) values ('C001','u2'),('C002','u7')");
            // Of the two visit authors, only u2 has a user row, so u7 is not listed.
            Assert.Equal("u2", Column(dealers.GetBaiduEmpSelect(), "LoginId"));
            // After this call no login user remains.
            Assert.True(dealers.deluser(0));
            Assert.Empty(dealers.GetBelratorUser().Rows);
        });
    }

    [Fact]
    public void EmployeesAreSearchedAndListedByParent()
    {
        Belrator_User users = new Belrator_User();
        Assert.Equal("E002", Column(users.GetAllmohuEmployee("标准版", "FullName", "二"), "UserCode"));
        Assert.Equal("E001,E002", Column(users.GetAllmohuEmployee("标准版", "UserCode", ""), "UserCode"));
        Assert.Empty(users.GetAllmohuEmployee("标准版", "FullName", "无此人").Rows);
        Assert.Equal("E001,E002", Column(new Belrator_DelarsUser().GetAllEmployee("标准版", "00000"), "UserCode"));
        // Employee 00001 has no children.
        Assert.Empty(users.GetAllEmployee("标准版", "00001").Rows);
        Assert.Equal("业务员二", Column(users.GetTypeIdEmployee("标准版", "00002"), "FullName"));
        Assert.Equal("SQLite stand-in", Column(users.GetSqlProcedure_SerEdition(), "SerEdition"));
    }

    [Fact]
    public void TemplatesAndRightsAreGivenCopiedAndReadBack()
    {
        db.On("Rights", () =>
        {
            Belrator_UserRignht right = new Belrator_UserRignht();
            // Three template rows of type Qiantai (two in sort 01, one in sort 02) and one of type
            // Houtai. LimitValue is '1' for all but 002.
            Assert.True(right.InsertData("insert into Belrator_UserLimit(Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue) values " +
                "('001','Qiantai','01',N'销售','00000010',N'开单','1'),('002','Qiantai','01',N'销售','00000010',N'改价','0')," +
                "('003','Qiantai','02',N'报表','00000020',N'查看报表','1'),('101','Houtai','01',N'设置','00000050',N'职工维护','1')"));
            Belrator_User users = new Belrator_User();
            Assert.Equal("001,002,003", Column(users.Belrator_UserLimitTypeByQiantai(), "Num"));
            // The "one" variants keep only rows whose LimitValue is '1'.
            Assert.Equal("001,003", Column(users.Belrator_UserLimitTypeByQiantaione(), "Num"));
            Assert.Equal("101", Column(users.Belrator_UserLimitTypeByhoutai(), "Num"));
            Assert.Equal("101", Column(users.Belrator_UserLimitTypeByhoutaione(), "Num"));

            // Copies the Qiantai template to user u1.
            Assert.True(users.DeleteandUpdate("u1", "Qiantai"));
            Assert.True(users.ExecSql("update Belrator_UserLimit set LimitValue='1' where TypeID_='u1' and Num='002'"));
            Assert.Equal("001,002,003", Column(right.GetData("u1"), "Num"));
            // Granting 002 to u1 leaves the template at 1,0,1, so the copy is independent of the
            // template.
            Assert.Equal("1,0,1", Column(users.Belrator_UserLimitTypeByQiantai(), "LimitValue"));
            Assert.Equal("001,002", Column(users.Belrator_UserLimitBysort("u1", "01", "标准版"), "Num"));

            Belrator_DelarsUser dealers = new Belrator_DelarsUser();
            Assert.False(dealers.IfExistLimit("u2"));
            // Copies u1's rights, 002 included now, to u2, which had none.
            Assert.True(dealers.DeleteandUpdate("u2", "u1"));
            Assert.Equal("001,002,003", Column(dealers.Belrator_UserLimit("u2"), "Num"));
            Assert.Equal("003", Column(dealers.Belrator_UserLimitBysortone("u2", "02", "标准版"), "Num"));
            Assert.True(dealers.IfExistLimitbyTYPE("u2", "00000020"));
            // Type 00000050 belongs to the Houtai template and never reached u1 or u2.
            Assert.False(dealers.IfExistLimitbyTYPE("u2", "00000050"));

            users.ExecSql("insert into Belrator_PRight(Etypeid,RightID,RState) values ('u1','00001','1')");
            users.ExecSql("insert into Belrator_ARight(Etypeid,RightID,RState) values ('u1','00001','0'),('u2','00009','1')");
            users.ExecSql("insert into Belrator_UserPriceLimit(LoginId,PriceType) values ('u1','Price1'),('u1','RetailPrice')");
            // u2's old ARight row 00009 disappears, so copying replaces the target's rows rather
            // than adding to them.
            Assert.True(users.DeleteandUpdateInfo("u2", "u1"));
            Assert.True(users.DeleteandUpdatePrice("u2", "u1"));
            Assert.Equal("1", new Install().GetIfRalmevelPtype("u2", "00001").Rows[0]["RState"]);
            Assert.Equal("00001", Column(new Install().GetIfRalmevelAtype("u2", "00001"), "RightID"));
            Assert.Empty(new Install().GetIfRalmevelAtype("u2", "00009").Rows);
            // Both price types of u1 are copied to u2.
            Assert.Equal("2", Convert.ToString(KCUtil.util.GetResultBySql("select count(*) from Belrator_UserPriceLimit where LoginId='u2'").Tables[0].Rows[0][0]));

            // from a user with no rights: the rights are taken away
            Assert.True(dealers.DeleteandUpdate("u2", "u9"));
            Assert.Empty(right.GetData("u2").Rows);
            Assert.False(dealers.IfExistLimit("u2"));
            // u3 has nothing to remove and u9 nothing to copy, and this call returns false.
            Assert.False(users.DeleteandUpdate("u3", "u9"));
        });
    }
}
