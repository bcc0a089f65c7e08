/*
 * Writes phone records into the account set DbName: Add inserts one customer contact into
 * MyCustomerNetwork, and MyCustomerCommunicateAdd inserts one talk into MyCustomerCommunicate and
 * reads back its identity. Both build a parameterized insert whose column list, value list and
 * parameter array must stay in the same order, then copy model properties into the parameters by
 * index.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:MyCustomerNetwork, the customer contacts, and MyCustomerCommunicate, the log of
    /// the talks with them, recorded from the phone
    /// </summary>
    public class MyCustomerNetworkDB
    {
        public MyCustomerNetworkDB()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.MyCustomerNetwork model)
        {
            // The column list and the @ names below must match one to one; adding a column means a
            // name here, a parameter in the array and an index assignment.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into MyCustomerNetwork(");
            strSql.Append("BillNumberID,LoginID,LoginName,CustomID,CustomName,Person,TypeName,Tel,Address,Longitude,Latitude,Deleted,Isstop,Comment,Obligate,Obligate1,Obligate2,Obligate3,Obligate4,Obligate5,Obligate6)");
            strSql.Append(" values (");
            strSql.Append("@BillNumberID,@LoginID,@LoginName,@CustomID,@CustomName,@Person,@TypeName,@Tel,@Address,@Longitude,@Latitude,@Deleted,@Isstop,@Comment,@Obligate,@Obligate1,@Obligate2,@Obligate3,@Obligate4,@Obligate5,@Obligate6)");
            // Every value, Longitude, Latitude, Deleted and Isstop included, is sent as NVarChar
            // text with the size given here.
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginID", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginName", SqlDbType.NVarChar,50),
                    new SqlParameter("@CustomID", SqlDbType.NVarChar,50),
                    new SqlParameter("@CustomName", SqlDbType.NVarChar,100),
                    new SqlParameter("@Person", SqlDbType.NVarChar,50),
                    new SqlParameter("@TypeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@Tel", SqlDbType.NVarChar,50),
                    new SqlParameter("@Address", SqlDbType.NVarChar,200),
                    new SqlParameter("@Longitude", SqlDbType.NVarChar,20),
                    new SqlParameter("@Latitude", SqlDbType.NVarChar,20),
                    new SqlParameter("@Deleted", SqlDbType.NVarChar,10),
                    new SqlParameter("@Isstop", SqlDbType.NVarChar,10),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@Obligate", SqlDbType.NVarChar,100),
                    new SqlParameter("@Obligate1", SqlDbType.NVarChar,100),
                    new SqlParameter("@Obligate2", SqlDbType.NVarChar,100),
                    new SqlParameter("@Obligate3", SqlDbType.NVarChar,100),
                    new SqlParameter("@Obligate4", SqlDbType.NVarChar,100),
                    new SqlParameter("@Obligate5", SqlDbType.NVarChar,100),
                    new SqlParameter("@Obligate6", SqlDbType.NVarChar,100)};
            // Index i of the array matches the i-th column of the insert: 0 is BillNumberID, 9 and
            // 10 are the coordinates, and 20 is Obligate6.
            parameters[0].Value = model.BillNumberID;
            parameters[1].Value = model.LoginID;
            parameters[2].Value = model.LoginName;
            parameters[3].Value = model.CustomID;
            parameters[4].Value = model.CustomName;
            parameters[5].Value = model.Person;
            parameters[6].Value = model.TypeName;
            parameters[7].Value = model.Tel;
            parameters[8].Value = model.Address;
            parameters[9].Value = model.Longitude;
            parameters[10].Value = model.Latitude;
            parameters[11].Value = model.Deleted;
            parameters[12].Value = model.Isstop;
            parameters[13].Value = model.Comment;
            parameters[14].Value = model.Obligate;
            parameters[15].Value = model.Obligate1;
            parameters[16].Value = model.Obligate2;
            parameters[17].Value = model.Obligate3;
            parameters[18].Value = model.Obligate4;
            parameters[19].Value = model.Obligate5;
            parameters[20].Value = model.Obligate6;
            // Returns what ManyDbUtil.FastSql answers for the insert; LoginIF treats a value above
            // zero from FastSql as success.
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 客户拜访情况表: adds one talk, returns its Num
        /// </summary>
        public int MyCustomerCommunicateAdd(string DbName, Model.MyCustomerCommunicate model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into MyCustomerCommunicate(");
            strSql.Append("BillNumberID,LoginID,LoginName,CustomID,CustomName,Person,BillDate,Content)");
            strSql.Append(" values (");
            // The semicolon ends the insert, so the select that follows runs in the same batch on
            // the same connection.
            strSql.Append("@BillNumberID,@LoginID,@LoginName,@CustomID,@CustomName,@Person,@BillDate,@Content);");
            // @@IDENTITY is the last identity value made in the session, here the new row's; this
            // one cell is the batch's only result set.
            strSql.Append("select @@IDENTITY");
            // Unlike the contact insert, BillDate goes as a DateTime parameter, so model.BillDate
            // is sent as a date, not as text.
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginID", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginName", SqlDbType.NVarChar,50),
                    new SqlParameter("@CustomID", SqlDbType.NVarChar,50),
                    new SqlParameter("@CustomName", SqlDbType.NVarChar,100),
                    new SqlParameter("@Person", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillDate", SqlDbType.DateTime),
                    new SqlParameter("@Content", SqlDbType.NVarChar,500)};
            parameters[0].Value = model.BillNumberID;
            parameters[1].Value = model.LoginID;
            parameters[2].Value = model.LoginName;
            parameters[3].Value = model.CustomID;
            parameters[4].Value = model.CustomName;
            parameters[5].Value = model.Person;
            parameters[6].Value = model.BillDate;
            parameters[7].Value = model.Content;
            // The identity comes back as a numeric cell, which Convert.ToInt32 turns into the Num
            // returned; a value above the range of int would throw.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }
    }
}
