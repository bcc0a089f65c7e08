using System.Collections.Generic;
using System.Data;
using KCUtil;
using Newtonsoft.Json;

namespace DBUtility
{
    /// <summary>
    /// 按SQL取数 (on the account set DbName)
    /// </summary>
    public static class SQL
    {
        /// <summary>
        /// 库存明细(颜色尺码): the rows of sql as StockMXReport, by column name
        /// </summary>
        public static List<BLL.Interface.GetStockMXReport.StockMXReport> GettMItem(string DbName, string sql)
        {
            DataSet ds = ManyDbUtil.GetResultBySql(DbName, sql);
            return JsonConvert.DeserializeObject<List<BLL.Interface.GetStockMXReport.StockMXReport>>(JsonConvert.SerializeObject(ds.Tables[0]));
        }
    }
}
