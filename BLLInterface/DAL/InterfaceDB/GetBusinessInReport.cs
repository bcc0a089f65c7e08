/*
 * Lists the bills of DbName whose date falls in an inclusive day range, giving each bill's
 * Vchcode, partner and Checked flag. Only the two dates reach the SQL, and the dealer variant
 * returns exactly what GetList returns.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetBusinessInReport (业务单据查询)
    /// </summary>
    public class GetBusinessInReport
    {
        public GetBusinessInReport()
        { }

        /// <summary>
        /// 业务单据: BillNumberID, BTypeID_ and Ifaudit (审核) of DbName's bills in the dates; the
        /// search itself runs in the bill search work tables.
        /// </summary>
        public DataSet GetList(string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode,
                               string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_, string DbName)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BeginDate", SqlDbType.NVarChar,30),
                    new SqlParameter("@EndDate", SqlDbType.NVarChar,30)};
            // Both dates travel as text that SQL Server converts with style 120, so they are
            // expected in its yyyy-mm-dd form.
            parameters[0].Value = BeginDate;
            parameters[1].Value = EndDate;
            // The upper bound is midnight after EndDate with a strict less-than, so a bill at any
            // hour of the end day is included and one of the next day is not.
            return ManyDbUtil.GetResultBySql(DbName, "select Vchcode as BillNumberID,BTypeID_,Checked as Ifaudit from BillIndex where Date_>=convert(datetime,@BeginDate,120) and Date_<dateadd(day,1,convert(datetime,@EndDate,120))", parameters);
        }

        /// <summary>
        /// 经销商业务单据: the same bills
        /// </summary>
        public DataSet DealersGetList(string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode,
                                      string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_, string DbName)
        {
            // Every argument is forwarded unchanged, so a change to GetList changes this report
            // too.
            return GetList(EditionName, SortID, STypeID_, IsBusiness, BTypeID_, ETypeID_, ETypeID2_, KTypeID_, DTypeID_, BillCode, BillType, Comment, BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, CountNub, UserID, PTypeID_, DbName);
        }
    }
}
