using System.Configuration;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using KCUtil;

namespace Maticsoft.Common
{
    /// <summary>
    /// 返回类型
    /// </summary>
    public enum DataType
    {
        DataSet,
        Int
    }

    /// <summary>
    /// 按数据库名执行SQL; a query may end with the paging clause
    /// "initemtotal by K itemorder by O limit N,pagesize".
    /// </summary>
    public class sv_method
    {
        private static readonly Regex paging = new Regex(@"initemtotal\s+by\s+(?<key>.+?)\s+itemorder\s+by\s+(?<order>.+?)\s+limit\s+(?<start>\d+)\s*,\s*pagesize",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// The callers pass ("", "", {"0"}); the connection comes from the setting.
        /// </summary>
        public sv_method(string server, string user, string[] options)
        {
        }

        /// <summary>
        /// 每页条数 (appSettings "PageSize", 20 when unset)
        /// </summary>
        public static int PageSize
        {
            get
            {
                int size;
                return int.TryParse(ConfigurationManager.AppSettings["PageSize"], out size) && size > 0 ? size : 20;
            }
        }

        /// <summary>
        /// 执行SQL: DataType.DataSet returns a DataSet, DataType.Int the affected rows.
        /// </summary>
        public object ExecuteSql(string DbName, string sql, DataType type, params SqlParameter[] parameters)
        {
            sql = paging.Replace(sql, m =>
            {
                string order = m.Groups["order"].Value.Trim();
                string key = m.Groups["key"].Value.Trim();
                return " order by " + order + (key == order ? "" : "," + key) + " offset " + m.Groups["start"].Value
                    + " rows fetch next " + PageSize + " rows only";
            });
            if (type == DataType.DataSet)
            {
                return ManyDbUtil.GetResultBySql(DbName, sql, parameters);
            }
            return ManyDbUtil.FastSql(DbName, sql, parameters);
        }
    }
}
