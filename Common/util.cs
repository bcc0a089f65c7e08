/*
 * Passes each call to ManyDbUtil with a null database name, which PubConstant.GetConnectionString
 * turns into the configured connection string. Every statement here therefore runs against the
 * configured database.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace KCUtil
{
    /// <summary>
    /// 数据库访问: the configured database (appSettings "ConnectionString").
    /// </summary>
    public static class util
    {
        public static int FastSql(string sql, params SqlParameter[] parameters)
        {
            return ManyDbUtil.FastSql(null, sql, parameters);
        }

        /// <summary>
        /// Logs and returns false instead of throwing, but only when the statement raises a
        /// SqlException.
        /// </summary>
        public static bool FastSql1(string sql)
        {
            return ManyDbUtil.FastSql1(null, sql);
        }

        public static DataSet GetResultBySql(string sql, params SqlParameter[] parameters)
        {
            return ManyDbUtil.GetResultBySql(null, sql, parameters);
        }

        public static int FastPro(string procName, int timeout, SqlParameter[] parameters)
        {
            return ManyDbUtil.FastPro(null, procName, timeout, parameters);
        }

        public static int SqlClear(List<SqlParameter> parameters)
        {
            return ManyDbUtil.SqlClear(null, parameters);
        }
    }
}
