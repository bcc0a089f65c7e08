/*
 * Queries the customer tree in BType and the employees' routes in Belrator_BtypeLode and
 * Belrator_BtypeCusLode. Most readers build a condition over alias b and pass it to Select, Where
 * or SubTreeSelect. These add the undeleted test and order by UserCode, and all run through Query,
 * which returns the first result table. Query and Parameter are internal and static, so
 * Belrator_EmBaiCusPlan reuses them. strWhere fragments from callers become part of the SQL text,
 * so they must be valid SQL over alias b (or over unaliased BType in GetAreaSelect). Single values
 * travel as parameters.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_Customer, the customers of the accounting database's BType tree
    /// (ParID_ the parent, Sonnum the number of children, 0 for a customer) and their routes
    /// (Belrator_BtypeCusLode, in the order of Num).
    /// </summary>
    public class Belrator_Customer
    {
        public Belrator_Customer()
        { }

        /// <summary>
        /// Shared column list. It uses alias b, so every query that includes it must name BType as
        /// b.
        /// </summary>
        internal const string Columns = "b.BTypeID_,b.ParID_,b.UserCode,b.FullName,b.Sonnum,b.Area,b.Person,b.Tel,b.Address,b.CusTypeId";

        /// <summary>
        /// The nodes below @parid at every level
        /// </summary>
        internal const string SubTree = "with T(BTypeID_) as (select BTypeID_ from BType where ParID_=@parid union all select s.BTypeID_ from BType s inner join T on s.ParID_=T.BTypeID_) ";

        internal static DataTable Query(string sql, params SqlParameter[] parameters)
        {
            // Every reader in this class and in Belrator_EmBaiCusPlan goes through here and
            // receives only the first result table.
            return util.GetResultBySql(sql, parameters).Tables[0];
        }

        internal static SqlParameter Parameter(string name, string value)
        {
            // Every value, codes and dates alike, is bound as NVarChar of up to 100 characters;
            // SQL Server converts it where a column or datediff needs another type.
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, 100);
            parameter.Value = value;
            return parameter;
        }

        /// <summary>
        /// 客户: the undeleted BType rows that the condition (on b) picks, by code
        /// </summary>
        private static DataTable Select(string where, params SqlParameter[] parameters)
        {
            // where must be a condition on b; Select places it between the undeleted test and the
            // UserCode order.
            return Query("select " + Columns + " from BType b where isnull(b.Deleted,0)=0 and " + where + " order by b.UserCode", parameters);
        }

        private static DataTable Where(string strWhere, string where)
        {
            // Leaf customers only (Sonnum=0). An all-blank strWhere is skipped, and where must be
            // "" or begin with " and". Example: strWhere "b.Area='North'" with where "" gives
            // "b.Sonnum=0 and b.Area='North'".
            return Select("b.Sonnum=0" + (strWhere.Trim() != "" ? " and " + strWhere : "") + where);
        }

        private static DataTable SubTreeSelect(string parid, string where)
        {
            // SubTree's recursive CTE collects every descendant of parid at any depth, but not
            // parid itself. where follows the undeleted test, so it must be "" or start with "
            // and".
            return Query(SubTree + "select " + Columns + " from BType b where b.BTypeID_ in (select BTypeID_ from T) and isnull(b.Deleted,0)=0" + where + " order by b.UserCode",
                Parameter("@parid", parid));
        }

        /// <summary>
        /// 职员在该日期的线路
        /// </summary>
        public DataTable IfExistDate(string etypeid, string date)
        {
            SqlParameter[] parameters = {
                    Parameter("@ETypeId", etypeid),
                    new SqlParameter("@Date", SqlDbType.DateTime)};
            // The date string is bound to a DateTime parameter and compared by calendar day, so a
            // route at any time on that day matches.
            parameters[1].Value = date;
            return Query("select Num,UserCode,FullName,ETypeId,Date from Belrator_BtypeLode where ETypeId=@ETypeId and datediff(day,Date,@Date)=0 order by Num", parameters);
        }

        /// <summary>
        /// 客户的地区
        /// </summary>
        public DataTable GetAreaSelect(string editionname, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Applies the same leaf and undeleted tests as Select, but on BType without an alias,
            // so strWhere here must name columns unqualified.
            strSql.Append("select distinct Area from BType where Sonnum=0 and isnull(Deleted,0)=0 and isnull(Area,'')<>''");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by Area");
            return Query(strSql.ToString());
        }

        public DataTable GetCustomerbyusercode(string editionname, string usercode)
        {
            // Matches the code exactly among undeleted rows of any level, categories included.
            return Select("b.UserCode=@UserCode", Parameter("@UserCode", usercode));
        }

        /// <summary>
        /// 节点的下级数
        /// </summary>
        public DataTable CusIfSonnum(string typeid)
        {
            // There is no Deleted test here; no row means the id is unknown.
            return Query("select BTypeID_,Sonnum from BType where BTypeID_=@typeid", Parameter("@typeid", typeid));
        }

        /// <summary>
        /// 客户已在拜访计划中
        /// </summary>
        public bool IfExistCus(string BILLID, string cUSID)
        {
            // True when the customer has at least one row in the plan.
            return Query("select Num from VisitPlan where BillNumberID=@BillNumberID and BTypeID=@BTypeID",
                Parameter("@BillNumberID", BILLID), Parameter("@BTypeID", cUSID)).Rows.Count > 0;
        }

        /// <summary>
        /// 是否有下级
        /// </summary>
        public bool IfHaveZi(string editionname, string typeid)
        {
            // Counts only undeleted children, so a node whose children are all deleted answers
            // false.
            return Select("b.ParID_=@typeid", Parameter("@typeid", typeid)).Rows.Count > 0;
        }

        /// <summary>
        /// 线路上的客户, in their order
        /// </summary>
        public DataTable GetCustomersd(string editionname, string lode)
        {
            // A null billid leaves out the visit-plan exclusion, giving the whole route.
            return GetCustomersdByloginid(editionname, lode, null);
        }

        /// <summary>
        /// 线路上尚未列入拜访计划billid的客户
        /// </summary>
        public DataTable GetCustomersdByloginid(string editionname, string lode, string billid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.Num,c.Lodeid," + Columns + " from Belrator_BtypeCusLode c inner join BType b on c.Btypeid=b.BTypeID_ where c.Lodeid=@Lodeid");
            if (billid != null)
            {
                // Customers already in plan billid are left out, so only those not yet added
                // remain. The @billid parameter is always attached, but it is read only when this
                // clause is present.
                strSql.Append(" and c.Btypeid not in (select BTypeID from VisitPlan where BillNumberID=@billid)");
            }
            strSql.Append(" order by c.Num");
            return Query(strSql.ToString(), Parameter("@Lodeid", lode), Parameter("@billid", billid));
        }

        /// <summary>
        /// 下级各层的全部客户
        /// </summary>
        public DataTable GetdiCustomerBYsONYM(string editionname, string parid)
        {
            return SubTreeSelect(parid, " and b.Sonnum=0");
        }

        /// <summary>
        /// 按客户类型、上级节点和地区查客户; an empty value does not filter
        /// </summary>
        public DataTable GetdiCustomerByid(string editionname, string custypeid, string typeid, string area)
        {
            // Each non-empty argument adds one condition, and an empty string skips it. Example:
            // ("", "P1", "") gives "b.Sonnum=0 and b.ParID_=@ParID_". All three parameters are
            // sent even when the SQL does not use them.
            StringBuilder strSql = new StringBuilder("b.Sonnum=0");
            if (custypeid != "")
            {
                strSql.Append(" and b.CusTypeId=@CusTypeId");
            }
            if (typeid != "")
            {
                strSql.Append(" and b.ParID_=@ParID_");
            }
            if (area != "")
            {
                strSql.Append(" and b.Area=@Area");
            }
            return Select(strSql.ToString(), Parameter("@CusTypeId", custypeid), Parameter("@ParID_", typeid), Parameter("@Area", area));
        }

        /// <summary>
        /// 下级各层中不在任何线路上的客户
        /// </summary>
        public DataTable GetdiCustomerbyparidnot(string editionname, string parid)
        {
            // Returns descendant customers that appear on no route in Belrator_BtypeCusLode.
            return SubTreeSelect(parid, " and b.Sonnum=0 and b.BTypeID_ not in (select Btypeid from Belrator_BtypeCusLode)");
        }

        /// <summary>
        /// 直接下级中的分类 (nodes with children)
        /// </summary>
        public DataTable GetCustomernotsonnum(string editionname, string parid)
        {
            // Sonnum>0 keeps the child categories; GetdiCustomer (Sonnum=0) keeps the child
            // customers; GetCustomer returns both.
            return Select("b.ParID_=@parid and b.Sonnum>0", Parameter("@parid", parid));
        }

        /// <summary>
        /// 直接下级中的客户
        /// </summary>
        public DataTable GetdiCustomer(string editionname, string parid)
        {
            return Select("b.ParID_=@parid and b.Sonnum=0", Parameter("@parid", parid));
        }

        /// <summary>
        /// 直接下级 (one level of the tree)
        /// </summary>
        public DataTable GetCustomer(string editionname, string parid)
        {
            return Select("b.ParID_=@parid", Parameter("@parid", parid));
        }

        /// <summary>
        /// 下级各层的全部节点
        /// </summary>
        public DataTable GetCustomers(string editionname, string parid)
        {
            // With no extra condition, this returns every undeleted descendant, both categories
            // and customers.
            return SubTreeSelect(parid, "");
        }

        /// <summary>
        /// 条件选中的客户中有在职员loginid的线路BtypeLode上的
        /// </summary>
        public bool GetAreaSelectoneByLode(string editionname, string strWhere, string loginid, string BtypeLode)
        {
            return AreaByLode(strWhere, loginid, BtypeLode, "=");
        }

        private static bool AreaByLode(string strWhere, string loginid, string BtypeLode, string comparison)
        {
            // comparison is "=" for the given route or "<>" for the employee's other routes, and
            // it comes only from the two public callers. Customers are linked to routes through
            // Lodeid, which holds the route's Num.
            string where = " and b.BTypeID_ in (select c.Btypeid from Belrator_BtypeCusLode c inner join Belrator_BtypeLode l on c.Lodeid=l.Num where l.ETypeId=@ETypeId and l.Num" + comparison + "@Lodeid)";
            // True as soon as one leaf customer picked by strWhere is on a matching route. With
            // "<>", true means some picked customer already sits on another route of that
            // employee.
            return Query("select b.BTypeID_ from BType b where b.Sonnum=0" + (strWhere.Trim() != "" ? " and " + strWhere : "") + where,
                Parameter("@ETypeId", loginid), Parameter("@Lodeid", BtypeLode)).Rows.Count > 0;
        }

        /// <summary>
        /// 条件选中的客户
        /// </summary>
        public DataTable GetAreaSelectone(string editionname, string strWhere)
        {
            return Where(strWhere, "");
        }

        /// <summary>
        /// 条件选中的客户中有在职员loginid的其他线路上的
        /// </summary>
        public bool GetOneAreaSelectByLode(string editionname, string strWhere, string loginid, string BtypeLode)
        {
            return AreaByLode(strWhere, loginid, BtypeLode, "<>");
        }

        /// <summary>
        /// 线路上两个客户交换位置 (上移)
        /// </summary>
        public bool UpdateSort(string oldbtypeid, string newbtypeid, string lodeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Swaps the customers, not the Num values: the row that held old now holds new, and
            // the other way round. Because positions are ordered by Num, the two trade places.
            // Example: Num 5 = A and Num 6 = B; after UpdateSort(A,B), Num 5 = B and Num 6 = A.
            strSql.Append("update Belrator_BtypeCusLode set Btypeid=case when Btypeid=@old then @new else @old end ");
            // The count guard makes the update touch nothing unless the two ids together fill
            // exactly two of the route's rows, so a one-sided change cannot happen.
            strSql.Append("where Lodeid=@Lodeid and Btypeid in (@old,@new) and (select count(1) from Belrator_BtypeCusLode where Lodeid=@Lodeid and Btypeid in (@old,@new))=2");
            // Success means exactly two rows changed; if either customer is missing from the
            // route, the result is false.
            return util.FastSql(strSql.ToString(), Parameter("@old", oldbtypeid), Parameter("@new", newbtypeid), Parameter("@Lodeid", lodeid)) == 2;
        }

        /// <summary>
        /// 线路上两个客户交换位置 (下移)
        /// </summary>
        public bool UpdateDoenSort(string oldbtypeid, string newbtypeid, string lodeid)
        {
            // The swap is symmetric, so moving down is the same call with the neighbours given the
            // other way round.
            return UpdateSort(oldbtypeid, newbtypeid, lodeid);
        }

        /// <summary>
        /// 条件选中的客户及其地址和坐标
        /// </summary>
        public DataTable GetSelectAddress(string editiontype, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The left join keeps customers with no stored coordinates, with null Longitude and
            // Latitude.
            strSql.Append("select b.BTypeID_,b.UserCode,b.FullName,b.Area,b.Address,g.Longitude,g.Latitude from BType b left join Belrator_Latitude g on g.Btypeid=b.BTypeID_ ");
            strSql.Append("where b.Sonnum=0 and isnull(b.Deleted,0)=0");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by b.UserCode");
            return Query(strSql.ToString());
        }

        /// <summary>
        /// 不在任何线路上的条件选中的客户
        /// </summary>
        public DataTable GetOneAreaSelect(string editionname, string strWhere)
        {
            // Returns the picked customers that are not yet on any route.
            return Where(strWhere, " and b.BTypeID_ not in (select Btypeid from Belrator_BtypeCusLode)");
        }

        /// <summary>
        /// 模糊查询客户: type "1" by code, "2" by area, else by name
        /// </summary>
        public DataTable GetMOHUAreaSelect(string editionname, string typetext, string type)
        {
            // Only these three fixed column names ever enter the SQL; any type other than "1" or
            // "2" searches by name.
            string column = type == "1" ? "b.UserCode" : type == "2" ? "b.Area" : "b.FullName";
            // The text is bound and matched as a substring: type "2" with "North" becomes b.Area
            // like '%North%'. A % or _ in the text still acts as a LIKE wildcard.
            return Select("b.Sonnum=0 and " + column + " like '%'+@text+'%'", Parameter("@text", typetext));
        }
    }
}
