/*
 * Inserts one notice row into the Belrator_ManageNotice table of the database named by DbName and
 * returns the identity value that the insert generated.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_ManageNotice 公告, on the account-set database DbName
    /// </summary>
    public class Belrator_ManageNotice
    {
        public Belrator_ManageNotice()
        { }

        /// <summary>
        /// 增加一条数据, 返回自增编号
        /// </summary>
        public int Add(string DbName, Model.Belrator_ManageNotice model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_ManageNotice(NoticeID_,NoticeTitle,NoticeContent,Time,EmployeeID,EmployeeName)");
            strSql.Append(" values (@NoticeID_,@NoticeTitle,@NoticeContent,@Time,@EmployeeID,@EmployeeName);");
            // The identity query runs in the same batch as the insert, so the new row's number
            // comes back as the first cell of the first result table.
            strSql.Append("select @@IDENTITY");
            // The array order must match the indexes filled below. A size of -1 makes
            // NoticeContent nvarchar(max), while the other text values are capped at their stated
            // lengths.
            SqlParameter[] parameters = {
                    new SqlParameter("@NoticeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@NoticeTitle", SqlDbType.NVarChar,100),
                    new SqlParameter("@NoticeContent", SqlDbType.NVarChar,-1),
                    new SqlParameter("@Time", SqlDbType.NVarChar,50),
                    new SqlParameter("@EmployeeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@EmployeeName", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.NoticeID_;
            parameters[1].Value = model.NoticeTitle;
            parameters[2].Value = model.NoticeContent;
            parameters[3].Value = model.Time;
            parameters[4].Value = model.EmployeeID;
            parameters[5].Value = model.EmployeeName;
            object obj = ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Rows[0][0];
            // @@IDENTITY is NULL when the insert generated no identity value, and that case is
            // answered with 0 instead of a conversion error.
            return obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }
    }
}
