using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Maticsoft.DBUtility;

namespace KCUtil
{
    /// <summary>
    /// 多数据库访问: the same server as the configured connection, with DbName as the catalog.
    /// </summary>
    public static class ManyDbUtil
    {
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int FastSql(string DbName, string sql, params SqlParameter[] parameters)
        {
            return Run(DbName, sql, CommandType.Text, -1, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行SQL语句，出错时记日志并返回false (a work table or view may refuse it)
        /// </summary>
        public static bool FastSql1(string DbName, string sql)
        {
            try
            {
                FastSql(DbName, sql);
                return true;
            }
            catch (SqlException ex)
            {
                Common.LogHelper.WriteLog("FastSql1", ex.Message + " " + sql);
                return false;
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet GetResultBySql(string DbName, string sql, params SqlParameter[] parameters)
        {
            return Run(DbName, sql, CommandType.Text, -1, parameters, cmd =>
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                return ds;
            });
        }

        /// <summary>
        /// 执行存储过程，返回影响的记录数; timeout in seconds, 0 waits without limit
        /// </summary>
        public static int FastPro(string DbName, string procName, int timeout, SqlParameter[] parameters)
        {
            return Run(DbName, procName, CommandType.StoredProcedure, timeout, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 清空工作表 @tablename
        /// </summary>
        public static int SqlClear(string DbName, List<SqlParameter> parameters)
        {
            SqlParameter table = parameters.Find(p => p.ParameterName == "@tablename");
            if (table == null || string.IsNullOrEmpty(Convert.ToString(table.Value)))
            {
                return 0;
            }
            string name = Convert.ToString(table.Value);
            return FastSql(DbName, "if exists (select * from sysobjects where name=@tablename) delete from [" + name.Replace("]", "]]") + "]",
                new SqlParameter("@tablename", name));
        }

        internal static T Run<T>(string DbName, string sql, CommandType type, int timeout, SqlParameter[] parameters, Func<SqlCommand, T> work)
        {
            using (SqlConnection connection = new SqlConnection(PubConstant.GetConnectionString(DbName)))
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                cmd.CommandType = type;
                if (timeout >= 0)
                {
                    cmd.CommandTimeout = timeout;
                }
                foreach (SqlParameter parameter in parameters ?? new SqlParameter[0])
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
                connection.Open();
                try
                {
                    return work(cmd);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
        }
    }
}
