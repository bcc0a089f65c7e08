/*
 * Reads and writes the data for employees' customer visits. It gives a customer's visit days,
 * sale-bill lines and details, an employee's daily visit counts, and the planned customers of a
 * period with their first field sign-in, and it inserts a new visit plan line by line. All queries
 * take their parameters through Parameters as name and value pairs, so those values are sent as
 * NVarChar(100), dates included. The sign-in lookup leaves out punches using the SignIn and
 * SignOut codes of Belrator_Signing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_EmBaiCusPlann, 员工拜访 from the phone: the visit plans (VisitPlan, one
    /// row a planned customer, status 1 once visited), the visits (BTypeVisit, AddUser the
    /// employee), the sign-ins (Belrator_Signing) and the customer's sale bills of the accounting
    /// database (BillIndex/BillDetail of the types that take goods out, StockMode -1, not drafts)
    /// </summary>
    public class Belrator_EmBaiCusPlann
    {
        public Belrator_EmBaiCusPlann()
        { }

        private static SqlParameter[] Parameters(params string[] nameValues)
        {
            // Names and values alternate, so six strings make three parameters; with an odd count,
            // the integer division drops the trailing name.
            SqlParameter[] parameters = new SqlParameter[nameValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SqlParameter(nameValues[2 * i], SqlDbType.NVarChar, 100);
                parameters[i].Value = nameValues[2 * i + 1];
            }
            return parameters;
        }

        private static DataTable Query(string DbName, string sql, params string[] nameValues)
        {
            // Only the first result table is returned.
            return ManyDbUtil.GetResultBySql(DbName, sql, Parameters(nameValues)).Tables[0];
        }

        /// <summary>
        /// 客户的拜访: one row a day and employee, the latest first
        /// </summary>
        public DataTable GetBaiFangData(string DbName, string EditionName, string Btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Converting with style 120 into varchar(10) keeps only yyyy-mm-dd, so distinct folds
            // all of one employee's visits to the customer on one day into a single row. Efullname
            // is null when no Belrator_User matches AddUser.
            strSql.Append("select distinct convert(varchar(10),v.VisitBeginDate,120) as Billdate,v.AddUser as ETypeID,u.LoginName as Efullname ");
            strSql.Append("from BTypeVisit v left join Belrator_User u on u.LoginId=v.AddUser where v.BTypeCode=@Btypeid order by Billdate desc,ETypeID");
            return Query(DbName, strSql.ToString(), "@Btypeid", Btypeid);
        }

        /// <summary>
        /// 客户期间内的销售单明细
        /// </summary>
        public DataTable GetBaiFangSaleReport(string DbName, string EditionName, string Btypeid, string begindate, string enddate)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select i.Vchcode,i.Number,i.VchType as BillType,t.VchName as BillTypename,d.Qty,d.Price,d.Total,convert(varchar(10),i.Date_,120) as Billdate,");
            strSql.Append("i.BTypeID_ as BTypeID,b.FullName as Bfullname,d.PTypeID_ as PtypeID,p.FullName as PfullName ");
            // The inner join on BillDetail gives one row per bill line, and a bill with no lines
            // is left out.
            strSql.Append("from BillIndex i inner join VchTypes t on t.VchType=i.VchType inner join BillDetail d on d.Vchcode=i.Vchcode ");
            strSql.Append("left join BType b on b.BTypeID_=i.BTypeID_ left join PType p on p.PTypeID_=d.PTypeID_ ");
            // The two datediff tests compare whole days, so both ends are inclusive whatever the
            // time part; equal begin and end dates return that day's bills.
            strSql.Append("where t.StockMode=-1 and i.Draft=0 and i.BTypeID_=@Btypeid and datediff(day,@begindate,i.Date_)>=0 and datediff(day,i.Date_,@enddate)>=0 order by i.Date_,i.Vchcode");
            return Query(DbName, strSql.ToString(), "@Btypeid", Btypeid, "@begindate", begindate, "@enddate", enddate);
        }

        /// <summary>
        /// 客户详情: class, receivable, the contact recorded for its person and the sales total
        /// </summary>
        public DataTable GetBaiFangCusinfo(string DbName, string EditionName, string Btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select row_number() over (order by b.UserCode) as Sort,b.BTypeID_ as BTypeID,b.FullName as Bfullname,b.Address as CompanyAddress,b.Tel,");
            // With no order given, top 1 takes any one matching contact when several share the
            // person; LinkerTel is null when none matches.
            strSql.Append("t.FullName as Typefullname,b.ARTotal,b.Person,(select top 1 n.Tel from MyCustomerNetwork n where n.CustomID=b.BTypeID_ and n.Person=b.Person) as LinkerTel,");
            // Total is null rather than 0 when the customer has no non-draft bill of these types.
            strSql.Append("(select sum(i.Total) from BillIndex i inner join VchTypes t on t.VchType=i.VchType where t.StockMode=-1 and i.Draft=0 and i.BTypeID_=b.BTypeID_) as Total ");
            strSql.Append("from BType b left join Belrator_CustomerSetType t on t.TypeId_=b.CusTypeId where b.BTypeID_=@Btypeid");
            return Query(DbName, strSql.ToString(), "@Btypeid", Btypeid);
        }

        /// <summary>
        /// 职员期间内每天的拜访数
        /// </summary>
        public DataTable GetBaiFangLv(string DbName, string EditionName, string eid, string bdate, string edate)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select v.AddUser as ETypeID,convert(varchar(10),v.VisitBeginDate,120) as BillDate,u.LoginName as ETypeName,count(1) as Finish ");
            strSql.Append("from BTypeVisit v left join Belrator_User u on u.LoginId=v.AddUser where v.AddUser=@eid ");
            strSql.Append("and datediff(day,@bdate,v.VisitBeginDate)>=0 and datediff(day,v.VisitBeginDate,@edate)>=0 ");
            // Days without a visit give no row, and Finish counts every visit of the day,
            // including repeat visits to one customer.
            strSql.Append("group by v.AddUser,convert(varchar(10),v.VisitBeginDate,120),u.LoginName order by BillDate");
            return Query(DbName, strSql.ToString(), "@eid", eid, "@bdate", bdate, "@edate", edate);
        }

        /// <summary>
        /// 职员(名称, "" for all)期间内的计划客户, zt "0" not visited, "1" visited, else all; with the first
        /// sign-in at the customer on the plan's day (not a punch)
        /// </summary>
        public DataTable JsonGetXuBaifang(string DbName, string EditionName, string zt, string ename, string bdate, string edate)
        {
            // This subquery text is used twice, so the sign-in time and the address both come from
            // the earliest non-punch sign at that customer on the plan's day.
            string sign = "from Belrator_Signing s where s.EmployeeID=p.LoginID and s.BtypeId=p.BTypeID and isnull(s.QianType,'') not in (@SignIn,@SignOut) and datediff(day,p.BillDate,s.Time)=0 order by s.Time";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select p.BTypeID,b.FullName as BTypeName,b.Address,(select top 1 convert(varchar(19),s.Time,120) " + sign + ") as QiandaoDate,");
            strSql.Append("(select top 1 s.Address " + sign + ") as QiandaoAddress,p.status as ZT,p.LodeId,l.FullName as LodeName,p.LoginID as LodelLoginId,");
            strSql.Append("p.LoginName as LodeLoginName,b.Address as CompanyAddress from VisitPlan p left join BType b on b.BTypeID_=p.BTypeID ");
            // An empty ename lists every employee's plans, and the plan dates are inclusive whole
            // days.
            strSql.Append("left join Belrator_BtypeLode l on l.Num=p.LodeId where (@ename='' or p.LoginName=@ename) and datediff(day,@bdate,p.BillDate)>=0 and datediff(day,p.BillDate,@edate)>=0");
            // Any other zt, "" included, leaves the status filter off; @zt is still passed but not
            // referenced.
            if (zt == "0" || zt == "1")
            {
                strSql.Append(" and p.status=@zt");
            }
            strSql.Append(" order by p.BillDate,p.BillNumberID,p.Sort");
            return Query(DbName, strSql.ToString(), "@zt", zt, "@ename", ename, "@bdate", bdate, "@edate", edate, "@SignIn", Belrator_Signing.SignIn, "@SignOut", Belrator_Signing.SignOut);
        }

        /// <summary>
        /// 拜访计划: one VisitPlan row a line, placed in the order of the lines
        /// </summary>
        public string VisitPlan(string DbName, string EditionName, string LoginID, string LoginName, string BillDate, string BillNumberID, string Name, string Comment, List<Model.JsonClass.VisitPlan> VisitPlan)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into VisitPlan(");
            strSql.Append("status,BillNumberID,BTypeID,BillDate,LoginID,LoginName,Name,Comment,LodeId,Sort)");
            strSql.Append(" values (");
            strSql.Append("0,@BillNumberID,@BTypeID,@BillDate,@LoginID,@LoginName,@Name,@Comment,@LodeId,@Sort)");
            // An empty list inserts nothing; each line is its own insert call with new parameter
            // objects, and every plan line starts with status 0.
            for (int i = 0; i < VisitPlan.Count; i++)
            {
                SqlParameter[] parameters = {
                        new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                        new SqlParameter("@BTypeID", SqlDbType.NVarChar,50),
                        new SqlParameter("@BillDate", SqlDbType.DateTime),
                        new SqlParameter("@LoginID", SqlDbType.NVarChar,50),
                        new SqlParameter("@LoginName", SqlDbType.NVarChar,50),
                        new SqlParameter("@Name", SqlDbType.NVarChar,100),
                        new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                        new SqlParameter("@LodeId", SqlDbType.Int),
                        new SqlParameter("@Sort", SqlDbType.Int)};
                parameters[0].Value = BillNumberID;
                parameters[1].Value = VisitPlan[i].BTypeID;
                parameters[2].Value = BillDate;
                parameters[3].Value = LoginID;
                parameters[4].Value = LoginName;
                parameters[5].Value = Name;
                parameters[6].Value = Comment;
                // LodeId must convert to an integer; a non-numeric value throws and stops the loop
                // at that line.
                parameters[7].Value = Convert.ToInt32(VisitPlan[i].LodeId);
                // Sort counts from 1 in list order, so the third line gets 3; JsonGetXuBaifang
                // lists plans by BillDate, BillNumberID and then Sort.
                parameters[8].Value = i + 1;
                ManyDbUtil.FastSql(DbName, strSql.ToString(), parameters);
            }
            return "";
        }
    }
}
