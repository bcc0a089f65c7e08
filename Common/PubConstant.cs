using System.Configuration;
using System.Data.SqlClient;

namespace Maticsoft.DBUtility
{
    /// <summary>
    /// 数据库连接设置: appSettings "ConnectionString"; a database by name is the same server with
    /// that catalog.
    /// </summary>
    public static class PubConstant
    {
        private static string _connectionString;

        /// <summary>
        /// 配置的数据库连接字符串
        /// </summary>
        public static string ConnectionString
        {
            get { return _connectionString ?? (_connectionString = ConfigurationManager.AppSettings["ConnectionString"]); }
            set { _connectionString = value; }
        }

        /// <summary>
        /// 按数据库名得到连接字符串; null or empty is the configured database.
        /// </summary>
        public static string GetConnectionString(string DbName)
        {
            if (string.IsNullOrEmpty(DbName))
            {
                return ConnectionString;
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectionString);
            builder.InitialCatalog = DbName;
            return builder.ConnectionString;
        }
    }
}
