/*
 * Checks in the account set DbName whether a warehouse is being counted at a given moment, by
 * counting matching StockPD rows; EditionName is not used.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:GetStockPDState (仓库盘点状态)
    /// </summary>
    public class GetStockPDState
    {
        public GetStockPDState()
        { }

        /// <summary>
        /// 仓库在该时间是否正在盘点: a stock-take begun by then and not ended before it
        /// </summary>
        public bool StockPDState(string DbName, string EditionName, string KTypeID_, string Time)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@KTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@Time", SqlDbType.NVarChar,30)};
            parameters[0].Value = KTypeID_;
            parameters[1].Value = Time;
            // Style 120 reads Time as yyyy-MM-dd HH:mm:ss, the form GetDBtime answers in; a null
            // EndDate marks a stock-take still open, and both ends of the period are inclusive.
            string sql = "select count(1) from StockPD where KTypeID_=@KTypeID_ and BeginDate<=convert(datetime,@Time,120) and (EndDate is null or EndDate>=convert(datetime,@Time,120))";
            return System.Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0].Rows[0][0]) > 0;
        }
    }
}
