/*
 * Queries the customer notes with optional filters, each held as a pair of a value and a SQL
 * fragment, and a fragment is appended only when its value is non-empty. All seven parameters are
 * passed to Query, reached through the using static of Belrator_Customer, whichever fragments were
 * added, so the SQL text alone decides which ones are used.
 */
using System.Data;
using System.Text;
using static WlgjDAL.Belrator_Customer;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_BTypeNote, the customer notes (State "0" open, "1" finished)
    /// </summary>
    public class Belrator_BTypeNote
    {
        public Belrator_BTypeNote()
        { }

        /// <summary>
        /// 客户备忘: by note date, customer, writer, finisher, state and part of the customer
        /// name; an empty value does not filter
        /// </summary>
        public DataTable GetTabel(string begindate, string enddate, string btypeid, string tijiaoid, string finishid, string zt, string name)
        {
            StringBuilder strSql = new StringBuilder();
            // where 1=1 lets every filter fragment begin with and, whatever number of them is
            // added.
            strSql.Append("select NoteID,UserID,UserName,BTypeID,BTypeName,NoteDate,Content,State,CompleteDate,UserID2,UserName2,Comment from Belrator_BTypeNote where 1=1");
            // The date filters compare whole days through datediff(day,...), so a note written
            // late on the end date still passes, since its day difference is 0.
            string[,] filters = {
                    { begindate, " and datediff(day,@begindate,NoteDate)>=0" },
                    { enddate, " and datediff(day,NoteDate,@enddate)>=0" },
                    { btypeid, " and BTypeID=@btypeid" },
                    { tijiaoid, " and UserID=@tijiaoid" },
                    { finishid, " and UserID2=@finishid" },
                    { zt, " and State=@zt" },
                    { name, " and BTypeName like '%'+@name+'%'" }};
            // Walks all seven rows of the table; the column 0 value decides and column 1 is the
            // fragment.
            for (int i = 0; i < filters.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(filters[i, 0]))
                {
                    strSql.Append(filters[i, 1]);
                }
            }
            strSql.Append(" order by NoteDate desc");
            // Parameters for skipped filters are still passed; the SQL simply never names them.
            return Query(strSql.ToString(), Parameter("@begindate", begindate), Parameter("@enddate", enddate), Parameter("@btypeid", btypeid),
                Parameter("@tijiaoid", tijiaoid), Parameter("@finishid", finishid), Parameter("@zt", zt), Parameter("@name", name));
        }
    }
}
