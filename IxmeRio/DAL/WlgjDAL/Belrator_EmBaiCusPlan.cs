/*
 * Reads and edits visit plans in VisitPlan and reports the sign-ins made at planned customers.
 * Most readers go through Lines, which filters by a day range, an employee column and a status,
 * and orders rows by day, employee, plan and Sort. The Signs join links each planned customer to
 * the same employee's sign-ins there on the plan's day. Query and Parameter come from
 * Belrator_Customer through the static import. UpdateSort swaps two customers' Sort values within
 * one plan, and deldata removes a customer from an employee's plan for one day.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;
using static WlgjDAL.Belrator_Customer;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_EmBaiCusPlan, the visit plans (VisitPlan: one row a planned customer,
    /// with its plan's BillNumberID, day, employee LoginID/LoginName, route LodeId and place Sort;
    /// status 1 once the visit is recorded) and the sign-ins at those customers (Belrator_Signing);
    /// an empty employee does not filter
    /// </summary>
    public class Belrator_EmBaiCusPlan
    {
        /// <summary>
        /// Ends with a space and without a from clause, so each user appends its own; the aliases p
        /// for VisitPlan and b for BType must be used.
        /// </summary>
        private const string Columns = "select p.Num,p.BillNumberID,p.BillDate,p.LoginID,p.LoginName,p.Name,p.Comment,p.BTypeID,b.UserCode,b.FullName,b.Address,p.LodeId,p.Sort,p.status ";

        /// <summary>
        /// The sign-ins of the plan's employee at its customers on the plan's day (not the punches)
        /// </summary>
        private const string Signs = "select p.BTypeID,b.FullName,s.Time,s.Address,s.longitude,s.latitude,s.Mileage,s.DayMileage from VisitPlan p left join BType b on b.BTypeID_=p.BTypeID "
            + "inner join Belrator_Signing s on s.EmployeeID=p.LoginID and s.BtypeId=p.BTypeID and isnull(s.QianType,'') not in (@SignIn,@SignOut) and datediff(day,p.BillDate,s.Time)=0 where ";

        public Belrator_EmBaiCusPlan()
        { }

        /// <summary>
        /// 计划客户: employee (column=@employee), status ("" all, "0" not visited, "1" visited) and
        /// the days from begindate to enddate
        /// </summary>
        private static DataTable Lines(string column, string employee, string status, string begindate, string enddate)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(Columns + "from VisitPlan p left join BType b on b.BTypeID_=p.BTypeID ");
            // Both ends are inclusive by calendar day. Passing the same day twice, as GetXuBaifang
            // does, gives just that day.
            strSql.Append("where datediff(day,@begindate,p.BillDate)>=0 and datediff(day,p.BillDate,@enddate)>=0");
            if (!string.IsNullOrEmpty(employee))
            {
                // column is placed in the SQL as a name and comes only from this class's callers,
                // as "LoginName" or "LoginID". A null or empty employee adds no filter.
                strSql.Append(" and p." + column + "=@employee");
            }
            // status "" adds no filter; "0" and "1" are compared with the stored status.
            if (status != "")
            {
                strSql.Append(" and p.status=@status");
            }
            strSql.Append(" order by p.BillDate,p.LoginID,p.BillNumberID,p.Sort");
            return Query(strSql.ToString(), Parameter("@begindate", begindate), Parameter("@enddate", enddate), Parameter("@employee", employee), Parameter("@status", status));
        }

        /// <summary>
        /// 职员在期间内的计划客户
        /// </summary>
        public DataTable GetList(string employeename, string EditionType, string date, string endtime)
        {
            return Lines("LoginName", employeename, "", date, endtime);
        }

        /// <summary>
        /// 从职员该日的计划billid中删去客户
        /// </summary>
        public bool deldata(string billid, string etypeid, string cusid, string date)
        {
            // datediff matches the plan's day at any time of the given date. True when at least
            // one row was removed.
            return util.FastSql("delete from VisitPlan where BillNumberID=@billid and LoginID=@etypeid and BTypeID=@cusid and datediff(day,BillDate,@date)=0",
                Parameter("@billid", billid), Parameter("@etypeid", etypeid), Parameter("@cusid", cusid), Parameter("@date", date)) > 0;
        }

        /// <summary>
        /// 职员(ID)在期间内未拜访的计划客户
        /// </summary>
        public DataTable WeiBaiFangData(string EditionType, string eid, string begindate, string enddate)
        {
            return Lines("LoginID", eid, "0", begindate, enddate);
        }

        /// <summary>
        /// 计划billid中两个客户交换位置 (上移)
        /// </summary>
        public bool UpdateSort(string oldbtypeid, string newbtypeid, string billid)
        {
            // The CASE ordering puts old's row first, so Rows[0] holds old's Sort and Rows[1]
            // holds new's.
            DataTable sorts = Query("select BTypeID,Sort from VisitPlan where BillNumberID=@billid and BTypeID in (@old,@new) order by case when BTypeID=@old then 0 else 1 end",
                Parameter("@billid", billid), Parameter("@old", oldbtypeid), Parameter("@new", newbtypeid));
            // Unless exactly two rows come back, for example when one customer is not in the plan,
            // nothing is changed.
            if (sorts.Rows.Count != 2)
            {
                return false;
            }
            SqlParameter[] parameters = {
                    Parameter("@billid", billid),
                    Parameter("@old", oldbtypeid),
                    Parameter("@new", newbtypeid),
                    new SqlParameter("@oldsort", SqlDbType.Int),
                    new SqlParameter("@newsort", SqlDbType.Int)};
            parameters[3].Value = sorts.Rows[0]["Sort"];
            parameters[4].Value = sorts.Rows[1]["Sort"];
            // Each row takes the other's Sort: with old at Sort 2 and new at Sort 3, old becomes 3
            // and new becomes 2, so they trade places. True only when two rows were updated.
            return util.FastSql("update VisitPlan set Sort=case when BTypeID=@old then @newsort else @oldsort end where BillNumberID=@billid and BTypeID in (@old,@new)", parameters) == 2;
        }

        /// <summary>
        /// 计划billid中两个客户交换位置 (下移)
        /// </summary>
        public bool UpdateDoenSort(string oldbtypeid, string newbtypeid, string billid)
        {
            // The swap is symmetric, so moving down is the same call with the customers given the
            // other way round.
            return UpdateSort(oldbtypeid, newbtypeid, billid);
        }

        /// <summary>
        /// 职员(名称)在期间内已拜访的计划客户
        /// </summary>
        public DataTable GetXuyifangtype(string EditionType, string ename, string begindate, string enddate)
        {
            return Lines("LoginName", ename, "1", begindate, enddate);
        }

        /// <summary>
        /// 职员(名称)在期间内未拜访的计划客户
        /// </summary>
        public DataTable GetWeifangbytiaojian(string EditionType, string ename, string begindate, string enddate)
        {
            return Lines("LoginName", ename, "0", begindate, enddate);
        }

        /// <summary>
        /// 职员该日线路上的客户, in their order
        /// </summary>
        public DataTable GetDataByLoginidLode(string editionname, string loginid, string date)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select l.Num as LodeId,l.FullName as LodeName,c.Btypeid,b.UserCode,b.FullName,b.Address from Belrator_BtypeLode l ");
            strSql.Append("inner join Belrator_BtypeCusLode c on c.Lodeid=l.Num left join BType b on b.BTypeID_=c.Btypeid ");
            // Only the employee's routes dated that day are read, ordered by route and then by
            // position on it. The left join keeps route entries whose customer is missing from
            // BType, with null names.
            strSql.Append("where l.ETypeId=@loginid and datediff(day,l.Date,@date)=0 order by l.Num,c.Num");
            return Query(strSql.ToString(), Parameter("@loginid", loginid), Parameter("@date", date));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList(string EditionType)
        {
            return Query(Columns + "from VisitPlan p left join BType b on b.BTypeID_=p.BTypeID order by p.BillDate,p.LoginID,p.BillNumberID,p.Sort");
        }

        /// <summary>
        /// 职员该日拜访签到的里程
        /// </summary>
        public DataTable GetXuyifanglicheng(string EditionType, string ename, string edate)
        {
            // Signs inner-joins, so planned customers without a sign-in that day give no row. Rows
            // whose QianType equals SignIn or SignOut are left out, while a null QianType still
            // counts. An empty ename takes every employee.
            return Query(Signs + "p.status=1 and (@ename='' or p.LoginName=@ename) and datediff(day,p.BillDate,@edate)=0 order by s.Time",
                Parameter("@ename", ename), Parameter("@edate", edate), Parameter("@SignIn", RenrevexDAL.Belrator_Signing.SignIn), Parameter("@SignOut", RenrevexDAL.Belrator_Signing.SignOut));
        }

        /// <summary>
        /// 职员该日需拜访的客户
        /// </summary>
        public DataTable GetXuBaifang(string EditionType, string ename, string edate)
        {
            return Lines("LoginName", ename, "", edate, edate);
        }

        /// <summary>
        /// 职员该日已拜访的客户
        /// </summary>
        public DataTable GetXuyifang(string EditionType, string ename, string edate)
        {
            return Lines("LoginName", ename, "1", edate, edate);
        }

        /// <summary>
        /// 职员该日未拜访的客户
        /// </summary>
        public DataTable GetWeifang(string EditionType, string ename, string edate)
        {
            return Lines("LoginName", ename, "0", edate, edate);
        }

        /// <summary>
        /// 职员该日的拜访计划: customers planned and visited per plan
        /// </summary>
        public DataTable GetGuihua(string EditionType, string ename, string edate)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BillNumberID,BillDate,LoginID,LoginName,Name,Comment,count(1) as CusCount,sum(status) as Finish from VisitPlan ");
            // One row per plan: CusCount is the number of planned customers and Finish is the sum
            // of status. Five customers with three at status 1 give CusCount 5 and Finish 3.
            strSql.Append("where (@ename='' or LoginName=@ename) and datediff(day,BillDate,@edate)=0 group by BillNumberID,BillDate,LoginID,LoginName,Name,Comment order by BillNumberID");
            return Query(strSql.ToString(), Parameter("@ename", ename), Parameter("@edate", edate));
        }

        /// <summary>
        /// 地图: 计划billid的客户及其坐标, in their order
        /// </summary>
        public DataTable GetDitu(string EditionType, string billid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select p.Sort,p.BTypeID,b.FullName,b.Address,g.Longitude,g.Latitude,p.status from VisitPlan p left join BType b on b.BTypeID_=p.BTypeID ");
            // The left joins keep customers without a name or coordinates; rows follow Sort, the
            // planned order.
            strSql.Append("left join Belrator_Latitude g on g.Btypeid=p.BTypeID where p.BillNumberID=@billid order by p.Sort");
            return Query(strSql.ToString(), Parameter("@billid", billid));
        }

        /// <summary>
        /// 地图: 计划billid的客户处的签到, in the order of time
        /// </summary>
        public DataTable GetDituBy(string EditionType, string billid)
        {
            // Returns every sign-in at plan billid's customers on the plan's day, whatever each
            // row's status.
            return Query(Signs + "p.BillNumberID=@billid order by s.Time", Parameter("@billid", billid),
                Parameter("@SignIn", RenrevexDAL.Belrator_Signing.SignIn), Parameter("@SignOut", RenrevexDAL.Belrator_Signing.SignOut));
        }
    }
}
