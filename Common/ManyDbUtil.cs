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
                // The tables get a fresh name each call: a caller gathers several results in one
                // DataSet and may make a work table of that name.
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds, "T" + Guid.NewGuid().ToString("N"));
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
        /// 单据查询的工作表结构 (the layout that v_getbusiness2 fills)
        /// </summary>
        public const string BillColumns = "BillNumberID int,BillDate datetime,BillCode nvarchar(100),BillTypeID int,BillType nvarchar(100),BTypeCode nvarchar(100),BTypeName nvarchar(300),"
            + "ETypeCode nvarchar(100),ETypeName nvarchar(300),KTypeCode nvarchar(100),KTypeName nvarchar(300),STypeCode nvarchar(100),STypeName nvarchar(20),"
            + "DTypeCode nvarchar(100),DTypeName nvarchar(300),UserName nvarchar(20),Summary nvarchar(300),Total decimal(18,6),Producedate nvarchar(100),billcode1 nvarchar(100),jhdate nvarchar(100)";

        /// <summary>
        /// 清理工作表 @tablename: drops it; a call that carries the search filters besides @DbName,
        /// @tablename and @UserID makes it again in the bill layout, filled by the accounting
        /// database's bill search v_getbusiness2 with those filters (read from database @DbName).
        /// </summary>
        public static int SqlClear(string DbName, List<SqlParameter> parameters)
        {
            SqlParameter table = parameters.Find(p => p.ParameterName == "@tablename");
            if (table == null || string.IsNullOrEmpty(Convert.ToString(table.Value)))
            {
                return 0;
            }
            string name = "[" + Convert.ToString(table.Value).Replace("]", "]]") + "]";
            FastSql(DbName, "if exists (select * from sysobjects where name=@tablename) drop table " + name, new SqlParameter("@tablename", table.Value));
            if (parameters.Count <= 3)
            {
                return 0;
            }
            FastSql(DbName, "create table " + name + "(" + BillColumns + ")");
            return FastPro(DbName, "v_getbusiness2", 0, parameters.ToArray());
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
