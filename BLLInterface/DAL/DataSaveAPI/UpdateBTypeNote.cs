/*
 * Reads, adds and finishes customer notes in Belrator_BTypeNote of the database DbName, sending
 * every value as an nvarchar parameter built by Parameter. GetBelrator_BTypeNote appends a where
 * condition only for each filter that has a value, but it passes all five parameters every time,
 * and the query ignores any it does not name. InsertData creates a note with State '0'. FinishData
 * changes only a note in State '0' to '1', so a note can be finished at most once. The writer's,
 * finisher's and customer's names are looked up inside the SQL and stored in the note row when it
 * is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DataSaveAPI.UpdateBTypeNote
{
    /// <summary>
    /// 客户备忘 from the phone (Belrator_BTypeNote: State "0" open, "1" finished; the writer's and
    /// the finisher's names from Belrator_User, the customer's from BType)
    /// </summary>
    public static class Data
    {
        /// <summary>
        /// Builds an nvarchar(500) parameter. A null value is sent as "" rather than DBNull, so a
        /// missing filter or comment is compared and stored as an empty string.
        /// </summary>
        private static SqlParameter Parameter(string name, string value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, 500);
            parameter.Value = value ?? "";
            return parameter;
        }

        /// <summary>
        /// Formats a DateTime cell as yyyy-MM-dd HH:mm:ss. A DBNull cell, such as a CompleteDate
        /// that FinishData never set, becomes "".
        /// </summary>
        private static string Date(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : "";
        }

        /// <summary>
        /// 客户备忘: by customer, note date, state and writer (UserID); an empty value does not filter
        /// </summary>
        public static List<BLL.Interface.Belrator_BTypeNoteBLL.GetDataa> GetBelrator_BTypeNote(string DbName, string EditionName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NoteID,UserID,UserName,BTypeID,BTypeName,NoteDate,Content,State,");
            strSql.Append("CompleteDate,UserID2,UserName2 from Belrator_BTypeNote where 1=1");
            // Each row pairs a filter value with the condition it adds. The date conditions count
            // whole days with datediff, so a note written late on the EndDate day gives a
            // difference of 0 and is kept, and BeginDate counts from the start of its day.
            string[,] filters = {
                    { BTypeID, " and BTypeID=@BTypeID" },
                    { BeginDate, " and datediff(day,@BeginDate,NoteDate)>=0" },
                    { EndDate, " and datediff(day,NoteDate,@EndDate)>=0" },
                    { State, " and State=@State" },
                    { UserID, " and UserID=@UserID" }};
            // GetLength(0) is the number of filter rows (five); a condition is appended only when
            // its value is neither null nor "".
            for (int i = 0; i < filters.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(filters[i, 0]))
                {
                    strSql.Append(filters[i, 1]);
                }
            }
            // Newest note first; NoteID orders notes that share the same NoteDate.
            strSql.Append(" order by NoteDate desc,NoteID desc");
            // All five parameters go in whether or not their condition was appended, so the SQL
            // text and the parameter list can never disagree on a name the SQL uses.
            DataTable table = ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), Parameter("@BTypeID", BTypeID), Parameter("@BeginDate", BeginDate),
                Parameter("@EndDate", EndDate), Parameter("@State", State), Parameter("@UserID", UserID)).Tables[0];
            List<BLL.Interface.Belrator_BTypeNoteBLL.GetDataa> list = new List<BLL.Interface.Belrator_BTypeNoteBLL.GetDataa>();
            foreach (DataRow row in table.Rows)
            {
                // Every column is read by name, so the select list above must keep each of them.
                // ToString turns a DBNull cell into "".
                list.Add(new BLL.Interface.Belrator_BTypeNoteBLL.GetDataa
                {
                    NoteID = row["NoteID"].ToString(),
                    UserID = row["UserID"].ToString(),
                    UserName = row["UserName"].ToString(),
                    BTypeID = row["BTypeID"].ToString(),
                    BTypeName = row["BTypeName"].ToString(),
                    NoteDate = Date(row["NoteDate"]),
                    Content = row["Content"].ToString(),
                    State = row["State"].ToString(),
                    CompleteDate = Date(row["CompleteDate"]),
                    UserID2 = row["UserID2"].ToString(),
                    UserName2 = row["UserName2"].ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// 新增备忘, written by LoginID, open
        /// </summary>
        public static bool InsertData(string DbName, string EditionName, string LoginID, string BtypeId, string Content, string Comment)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_BTypeNote(UserID,UserName,BTypeID,BTypeName,NoteDate,Content,State,Comment) ");
            // The writer's and customer's names come from subqueries; a LoginID or BtypeId with no
            // matching row stores NULL in that name column instead of failing. NoteDate is the
            // database server's current time.
            strSql.Append("values (@LoginID,(select LoginName from Belrator_User where LoginId=@LoginID),@BtypeId,(select FullName from BType where BTypeID_=@BtypeId),getdate(),@Content,'0',@Comment)");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), Parameter("@LoginID", LoginID), Parameter("@BtypeId", BtypeId), Parameter("@Content", Content), Parameter("@Comment", Comment)) > 0;
        }

        /// <summary>
        /// 完成备忘: an open note is finished by LoginID now
        /// </summary>
        public static bool FinishData(string DbName, string EditionName, string LoginID, string NoteID, string Comment)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BTypeNote set State='1',CompleteDate=getdate(),UserID2=@LoginID,UserName2=(select LoginName from Belrator_User where LoginId=@LoginID),Comment=@Comment ");
            // Because of the State='0' condition, finishing an already finished note or an unknown
            // NoteID changes no row, and the method returns false.
            strSql.Append("where NoteID=@NoteID and State='0'");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), Parameter("@LoginID", LoginID), Parameter("@NoteID", NoteID), Parameter("@Comment", Comment)) > 0;
        }
    }
}
