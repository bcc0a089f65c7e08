using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 报表条件: appends the report filters that are given to a where clause, each value as a parameter.
    /// </summary>
    internal static class ReportSql
    {
        /// <summary>
        /// 单据类型: 零售 (零售单, 零售退货单) and 批发 (销售单, 销售退货单), as the phone submits them (VchType = BillTypeID)
        /// </summary>
        public const string Retail = "1,2";
        public const string Wholesale = "4,6";

        /// <summary>
        /// " and column=@name" when value is given
        /// </summary>
        public static void Equal(StringBuilder strSql, List<SqlParameter> parameters, string column, string name, string value)
        {
            Add(strSql, parameters, " and " + column + "=" + name, name, value);
        }

        /// <summary>
        /// " and column like @name+'%'": the class value and every value under it
        /// </summary>
        public static void Prefix(StringBuilder strSql, List<SqlParameter> parameters, string column, string name, string value)
        {
            Add(strSql, parameters, " and " + column + " like " + name + "+'%'", name, value);
        }

        /// <summary>
        /// " and column" within the days BeginDate to EndDate (yyyy-MM-dd), each bound when given
        /// </summary>
        public static void Dates(StringBuilder strSql, List<SqlParameter> parameters, string column, string name, string BeginDate, string EndDate)
        {
            Add(strSql, parameters, " and convert(varchar(10)," + column + ",120)>=" + name + "1", name + "1", BeginDate);
            Add(strSql, parameters, " and convert(varchar(10)," + column + ",120)<=" + name + "2", name + "2", EndDate);
        }

        /// <summary>
        /// the rows of page j (from 1) of CountNub rows, rowNumber counted by the query
        /// </summary>
        public static DataSet Page(string DbName, string query, List<SqlParameter> parameters, int j, int CountNub)
        {
            parameters.Add(new SqlParameter("@j", SqlDbType.Int) { Value = j });
            parameters.Add(new SqlParameter("@CountNub", SqlDbType.Int) { Value = CountNub });
            return KCUtil.ManyDbUtil.GetResultBySql(DbName, "with A as (" + query + ") select * from A where rowNumber > (@j-1)*@CountNub and rowNumber <= @j*@CountNub order by rowNumber",
                parameters.ToArray());
        }

        private static void Add(StringBuilder strSql, List<SqlParameter> parameters, string condition, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                strSql.Append(condition);
                parameters.Add(new SqlParameter(name, SqlDbType.NVarChar, 50) { Value = value });
            }
        }
    }
}
