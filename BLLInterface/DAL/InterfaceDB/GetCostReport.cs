/*
 * Builds one page of an expense report. For each account directly under one parent in AType, it
 * sums BillDetail.Total over the posted bill lines whose account id starts with that account's id,
 * within a date range and optional branch and employee prefixes. All inputs go in as parameters,
 * and the page length comes from sv_method.PageSize.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetCostReport (费用统计)
    /// </summary>
    public class GetCostReport
    {
        public GetCostReport()
        { }

        /// <summary>
        /// 费用统计: the accounts under ATypeID_ (the top level when empty), each with the total of
        /// the posted bill lines booked on it or below it in the filters; one page from row CountNub.
        /// </summary>
        public DataSet GetList(string DbName, string editionname, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string CountNub, string loginid)
        {
            // A CountNub that is not a number leaves start at 0, so the first page is returned.
            int start;
            int.TryParse(CountNub, out start);
            SqlParameter[] parameters = {
                    new SqlParameter("@ParID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@STypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@ETypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@StartTime", SqlDbType.NVarChar,30),
                    new SqlParameter("@EndTime", SqlDbType.NVarChar,30),
                    new SqlParameter("@CountNub", SqlDbType.Int,4),
                    new SqlParameter("@PageSize", SqlDbType.Int,4)};
            // An empty ATypeID_ is replaced by the fixed parent id "00000". A null STypeid or
            // Etypeid_ becomes "", and "" followed by '%' matches every value, including NULL ids,
            // because isnull maps them to ''.
            parameters[0].Value = string.IsNullOrEmpty(ATypeID_) ? "00000" : ATypeID_;
            parameters[1].Value = STypeid ?? "";
            parameters[2].Value = Etypeid_ ?? "";
            parameters[3].Value = StartTime;
            parameters[4].Value = EndTime;
            parameters[5].Value = start;
            parameters[6].Value = Maticsoft.Common.sv_method.PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select a.ATypeID_,a.UserCode,a.FullName as ATypeName,a.ParID_,a.Sonnum,sum(d.Total) as Total");
            // The like join counts a detail line toward every listed account whose id is a prefix
            // of the line's account, so a parent's Total includes its sub-accounts. Accounts with
            // no matching lines are dropped by the inner joins.
            strSql.Append(" from AType a inner join BillDetail d on d.ATypeID_ like a.ATypeID_+'%' inner join BillIndex b on b.Vchcode=d.Vchcode");
            // Date_ runs from midnight of StartTime up to the midnight after EndTime, so both end
            // days count in full. Draft=0 keeps only posted bills.
            strSql.Append(" where a.ParID_=@ParID_ and b.Draft=0 and b.Date_>=convert(datetime,@StartTime,120) and b.Date_<dateadd(day,1,convert(datetime,@EndTime,120))");
            strSql.Append(" and isnull(b.STypeID_,'') like @STypeID_+'%' and isnull(b.ETypeID_,'') like @ETypeID_+'%'");
            // offset skips start rows and fetch returns at most PageSize rows, in account id
            // order.
            strSql.Append(" group by a.ATypeID_,a.UserCode,a.FullName,a.ParID_,a.Sonnum order by a.ATypeID_ offset @CountNub rows fetch next @PageSize rows only");
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters);
        }
    }
}
