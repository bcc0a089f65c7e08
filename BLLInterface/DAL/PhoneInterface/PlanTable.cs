/*
 * Gives generic insert, update, delete and query methods over one table, driven by a
 * comma-separated column list whose names must match public string properties of T, which are read
 * and written by reflection. The identity Nub is never in that list: it is selected and bound as
 * @Nub separately and must be an int property of T. Columns whose names end in "Time" are sent as
 * datetimes parsed from text and read back as "yyyy-MM-dd HH:mm:ss"; every other column is plain
 * nvarchar text. The list, count and page queries append the caller's strWhere text as it is.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类: the work plans (Plan) and the daily reports (Daily) are one shape on two tables:
    /// an identity Nub and a model property for every other column, all text but the datetime
    /// columns Time and PlanTime (read back as "yyyy-MM-dd HH:mm:ss").
    /// </summary>
    public class PlanTable<T> where T : class, new()
    {
        private readonly string table;
        private readonly string[] columns;

        protected PlanTable(string table, string columns)
        {
            this.table = table;
            // The list is split on commas without trimming, so a space after a comma leaves a name
            // that no property matches, and the reflection calls then throw
            // NullReferenceException.
            this.columns = columns.Split(',');
        }

        private static bool IsDate(string column)
        {
            // A case-sensitive suffix test, so both Time and PlanTime count as dates.
            return column.EndsWith("Time");
        }

        private static PropertyInfo Property(string column)
        {
            return typeof(T).GetProperty(column);
        }

        private static SqlParameter[] NubParameter(int Nub)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Nub", SqlDbType.Int,4)};
            parameters[0].Value = Nub;
            return parameters;
        }

        private SqlParameter[] ModelParameters(T model)
        {
            // Returns one parameter per column in list order, plus @Nub last; Plan's fifteen
            // columns give sixteen. The string cast throws InvalidCastException for any non-string
            // property, and Add binds @Nub too although its SQL never names it.
            SqlParameter[] parameters = new SqlParameter[columns.Length + 1];
            for (int i = 0; i < columns.Length; i++)
            {
                string value = (string)Property(columns[i]).GetValue(model);
                parameters[i] = IsDate(columns[i]) ? new SqlParameter("@" + columns[i], SqlDbType.DateTime) : new SqlParameter("@" + columns[i], SqlDbType.NVarChar);
                parameters[i].Value = string.IsNullOrEmpty(value) ? DBNull.Value : IsDate(columns[i]) ? (object)DateTime.Parse(value) : value;
            }
            // Unboxes Nub as an int, so T needs an int Nub property even for inserts.
            parameters[columns.Length] = NubParameter((int)Property("Nub").GetValue(model))[0];
            return parameters;
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
        {
            // Gives the next number after the largest Nub: Nubs 3 and 7 give 8, and an empty table
            // gives 1.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, "select isnull(max(Nub),0)+1 from " + table).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, int Nub)
        {
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, "select count(1) from " + table + " where Nub=@Nub", NubParameter(Nub)).Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// 增加一条数据, returns its Nub
        /// </summary>
        public int Add(string DbName, T model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into " + table + "(" + string.Join(",", columns) + ") ");
            strSql.Append("values (@" + string.Join(",@", columns) + ");");
            // scope_identity() returns the identity made by this insert as a numeric value, which
            // Convert.ToInt32 turns into the new Nub; any Nub set on the model is ignored here.
            strSql.Append("select scope_identity()");
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), ModelParameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, T model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + table + " set ");
            // Writes every column, as in "EmployeeID=@EmployeeID,EmployeeName=@EmployeeName,...",
            // so an empty model property clears that column to NULL.
            strSql.Append(string.Join(",", columns.Select(c => c + "=@" + c)));
            strSql.Append(" where Nub=@Nub");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Nub)
        {
            return ManyDbUtil.FastSql(DbName, "delete from " + table + " where Nub=@Nub", NubParameter(Nub)) > 0;
        }

        /// <summary>
        /// 批量删除数据: Nublist is a list of numbers, 1,2,3
        /// </summary>
        public bool DeleteList(string DbName, string Nublist)
        {
            // The text "1, 2,3" gives @Nub0=1, @Nub1=2 and @Nub2=3; an empty entry, as in "1,,2"
            // or a trailing comma, makes int.Parse throw before any delete runs.
            SqlParameter[] parameters = Nublist.Split(',').Select((n, i) => new SqlParameter("@Nub" + i, int.Parse(n.Trim()))).ToArray();
            return ManyDbUtil.FastSql(DbName, "delete from " + table + " where Nub in (" + string.Join(",", parameters.Select(p => p.ParameterName)) + ")", parameters) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public T GetModel(string DbName, int Nub)
        {
            DataSet ds = ManyDbUtil.GetResultBySql(DbName, "select top 1 Nub," + string.Join(",", columns) + " from " + table + " where Nub=@Nub", NubParameter(Nub));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public T DataRowToModel(DataRow row)
        {
            T model = new T();
            // A null row yields a new T whose properties keep their defaults.
            if (row != null)
            {
                Property("Nub").SetValue(model, Convert.ToInt32(row["Nub"]));
                foreach (string column in columns)
                {
                    object value = row[column];
                    // A DBNull date becomes "", and a DBNull text column also becomes "" through
                    // ToString, so a model read here holds no nulls in its listed columns.
                    Property(column).SetValue(model, IsDate(column) ? (value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : "") : value.ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Nub," + string.Join(",", columns) + " from " + table);
            // An empty or blank strWhere means no filter; a null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by Nub");
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from " + table);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString()).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Numbers the filtered rows from 1 by orderby, or by Nub desc when orderby is blank,
            // and keeps rows startIndex to endIndex inclusive: 11 and 20 give the second page of
            // ten. Each result row carries a Row column before all the table's columns.
            strSql.Append("select * from ( select row_number() over (order by ");
            strSql.Append(orderby.Trim() != "" ? orderby : "Nub desc");
            strSql.Append(") as Row, T.* from " + table + " T ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" where TT.Row between {0} and {1}", startIndex, endIndex);
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString());
        }
    }
}
