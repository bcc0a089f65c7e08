/*
 * Reads customer contacts from MyCustomerNetwork. Contact types have no table of their own: Types
 * derives them from the distinct non-blank TypeName values, and an int type id is turned back into
 * a name inside the SQL. Query and Parameter come in through the static using of
 * Belrator_Customer. The two search methods share Get, which adds each filter only when it is
 * given.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using static WlgjDAL.Belrator_Customer;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_MyCustomerNetwork, the customer contacts (MyCustomerNetwork) that the
    /// phone records; a contact type is numbered by its place among the type names (1, 2, ...)
    /// </summary>
    public class Belrator_MyCustomerNetwork
    {
        public Belrator_MyCustomerNetwork()
        { }

        /// <summary>
        /// Ids are computed again on every query. With names A and B, A is 1 and B is 2; if a name
        /// sorting before A appears, A becomes 2. Null and blank names are left out.
        /// </summary>
        private const string Types = "select row_number() over (order by TypeName) as TypeID,TypeName from (select distinct TypeName from MyCustomerNetwork where isnull(TypeName,'')<>'') t";

        /// <summary>
        /// 联系人类型, with 0 for all of them
        /// </summary>
        public DataTable GetTTypee()
        {
            // The final order by sorts the whole union, so the 0 row comes first.
            return Query("select 0 as TypeID,N'全部' as TypeName union all select * from (" + Types + ") a order by TypeID");
        }

        /// <summary>
        /// 单据号已存在
        /// </summary>
        public bool IfExists(string nub)
        {
            return Query("select BillNumberID from MyCustomerNetwork where BillNumberID=@nub", Parameter("@nub", nub)).Rows.Count > 0;
        }

        /// <summary>
        /// 联系人类型
        /// </summary>
        public DataTable GetTType()
        {
            return Query(Types + " order by TypeID");
        }

        /// <summary>
        /// 有联系人的客户
        /// </summary>
        public DataTable GetCusName()
        {
            return Query("select distinct CustomID,CustomName from MyCustomerNetwork order by CustomName");
        }

        private static DataTable Get(string loginid, string where, string value, int typeid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BillNumberID,LoginID,LoginName,CustomID,CustomName,Person,TypeName,Tel,Address,Longitude,Latitude,Comment from MyCustomerNetwork where 1=1");
            if (!string.IsNullOrEmpty(loginid))
            {
                strSql.Append(" and LoginID=@LoginID");
            }
            if (!string.IsNullOrEmpty(value))
            {
                strSql.Append(where);
            }
            if (typeid != 0)
            {
                // An id with no matching name makes the subquery null, so no rows match.
                strSql.Append(" and TypeName=(select TypeName from (" + Types + ") a where TypeID=@TypeID)");
            }
            strSql.Append(" order by CustomName,BillNumberID");
            // All three parameters are passed whether or not the built text uses them.
            SqlParameter type = new SqlParameter("@TypeID", SqlDbType.Int);
            type.Value = typeid;
            return Query(strSql.ToString(), Parameter("@LoginID", loginid), Parameter("@value", value), type);
        }

        /// <summary>
        /// 职员、客户和类型的联系人; empty or 0 does not filter
        /// </summary>
        public DataTable GetData(string loginid, string cusid, int typeid)
        {
            return Get(loginid, " and CustomID=@value", cusid, typeid);
        }

        /// <summary>
        /// 按客户名称模糊查联系人
        /// </summary>
        public DataTable GetDataContent(string loginid, string cusname, int typeid)
        {
            // Any % or _ inside cusname also works as a LIKE wildcard.
            return Get(loginid, " and CustomName like '%'+@value+'%'", cusname, typeid);
        }
    }
}
