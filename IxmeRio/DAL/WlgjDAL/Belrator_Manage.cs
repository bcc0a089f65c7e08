/*
 * Generic table access whose column list comes from the public properties of the model type T
 * through reflection: every property is selected and read back into a model, while Num and
 * DBTimesTamp are left out of insert and update. A subclass fixes the table name and its ID column
 * in the constructor, and both are placed into the SQL text, while values travel as parameters.
 * Property names must therefore match column names exactly. Belrator_ManagePriority adds a
 * whole-table count and a priority reset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类: the part that Belrator_ManagePromotion, Belrator_ManageRecommended and
    /// Belrator_ManageNotice share. Each is one table keyed by Num (identity) and its ID column,
    /// whose columns are the properties of its Model class; DBTimesTamp is set by the database.
    /// </summary>
    public abstract class Belrator_Manage<T> where T : class, new()
    {
        protected readonly string table;
        private readonly string key;
        /// <summary>
        /// Every public property of T; used for the select list and by DataRowToModel.
        /// </summary>
        private readonly PropertyInfo[] columns = typeof(T).GetProperties();
        /// <summary>
        /// columns minus Num and DBTimesTamp, the columns an insert or update writes.
        /// </summary>
        private readonly PropertyInfo[] fields;

        protected Belrator_Manage(string table, string key)
        {
            this.table = table;
            this.key = key;
            // Num is the identity column and DBTimesTamp is set by the database, so neither may be
            // written from the model.
            fields = columns.Where(p => p.Name != "Num" && p.Name != "DBTimesTamp").ToArray();
        }

        private string Select
        {
            // Built on each access; properties Num, ID and Time give "Num,ID,Time".
            get { return string.Join(",", columns.Select(p => p.Name)); }
        }

        private static string Where(string strWhere)
        {
            // A blank condition gives no clause at all; a null one throws on Trim.
            return strWhere.Trim() != "" ? " where " + strWhere : "";
        }

        private SqlParameter[] Parameters(T model)
        {
            // One parameter per written property, its type inferred from the value; a null
            // property goes as DBNull so the column is set to NULL.
            return fields.Select(p => new SqlParameter("@" + p.Name, p.GetValue(model, null) ?? DBNull.Value)).ToArray();
        }

        private SqlParameter[] KeyParameters(string ID, int Num)
        {
            // The key parameter takes the key column's name, so a key column X is matched by @X in
            // the SQL built by Exists and Delete.
            SqlParameter[] parameters = {
                    new SqlParameter("@" + key, SqlDbType.NVarChar,50),
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            parameters[1].Value = Num;
            return parameters;
        }

        private static SqlParameter NumParameter(int Num)
        {
            SqlParameter parameter = new SqlParameter("@Num", SqlDbType.Int, 4);
            parameter.Value = Num;
            return parameter;
        }

        /// <summary>
        /// 得到最大ID (1 for an empty table)
        /// </summary>
        public int GetMaxId()
        {
            // Existing Num values 1, 2 and 7 give 8, and an empty table gives 0+1=1.
            return Convert.ToInt32(util.GetResultBySql("select isnull(max(Num),0)+1 from " + table).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID, int Num)
        {
            return Convert.ToInt32(util.GetResultBySql("select count(1) from " + table + " where " + key + "=@" + key + " and Num=@Num",
                KeyParameters(ID, Num)).Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// 时间段内的记录
        /// </summary>
        public DataTable GetTable(string starttime, string endtime)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@starttime", SqlDbType.NVarChar,50),
                    new SqlParameter("@endtime", SqlDbType.NVarChar,50)};
            parameters[0].Value = starttime;
            parameters[1].Value = endtime;
            // between includes both ends, and the table must have a Time column.
            return util.GetResultBySql("select " + Select + " from " + table + " where Time between @starttime and @endtime order by Num", parameters).Tables[0];
        }

        /// <summary>
        /// 增加一条数据, 返回自增编号
        /// </summary>
        public int Add(T model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into " + table + "(" + string.Join(",", fields.Select(p => p.Name)) + ")");
            strSql.Append(" values (" + string.Join(",", fields.Select(p => "@" + p.Name)) + ");");
            // @@IDENTITY returns the last identity value made in the session, read from the first
            // cell; a NULL there becomes 0.
            strSql.Append("select @@IDENTITY");
            object obj = util.GetResultBySql(strSql.ToString(), Parameters(model)).Tables[0].Rows[0][0];
            return obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(T model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + table + " set ");
            strSql.Append(string.Join(",", fields.Select(p => p.Name + "=@" + p.Name)));
            // DBTimesTamp is set to getdate here, since fields leaves it out of the set list.
            strSql.Append(",DBTimesTamp=getdate() where Num=@Num");
            // Num is read from the model by reflection and cast to int, so the model's Num must
            // hold a value or the cast throws.
            return util.FastSql(strSql.ToString(), Parameters(model).Concat(new[] { NumParameter((int)typeof(T).GetProperty("Num").GetValue(model, null)) }).ToArray()) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Num)
        {
            return util.FastSql("delete from " + table + " where Num=@Num", NumParameter(Num)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string ID, int Num)
        {
            return util.FastSql("delete from " + table + " where " + key + "=@" + key + " and Num=@Num", KeyParameters(ID, Num)) > 0;
        }

        /// <summary>
        /// 批量删除数据: Numlist is a comma list of Num
        /// </summary>
        public bool DeleteList(string Numlist)
        {
            // Each item becomes its own parameter: "3, 8" gives @Num0=3 and @Num1=8 and the list
            // "in (@Num0,@Num1)"; an item that is not a number, such as the empty one after a
            // trailing comma, makes int.Parse throw before anything is deleted.
            SqlParameter[] parameters = Numlist.Split(',').Select((n, i) => new SqlParameter("@Num" + i, int.Parse(n.Trim()))).ToArray();
            return util.FastSql("delete from " + table + " where Num in (" + string.Join(",", parameters.Select(p => p.ParameterName)) + ")", parameters) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public T GetModel(int Num)
        {
            DataSet ds = util.GetResultBySql("select top 1 " + Select + " from " + table + " where Num=@Num", NumParameter(Num));
            // Null when no row has this Num.
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public T DataRowToModel(DataRow row)
        {
            T model = new T();
            foreach (PropertyInfo p in columns)
            {
                // A column missing from the row, or a NULL value, leaves the property at its
                // default.
                if (row.Table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                {
                    // Converts to the type under a Nullable, so an int? property receives an int;
                    // Convert.ChangeType cannot target the Nullable type itself.
                    p.SetValue(model, Convert.ChangeType(row[p.Name], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType), null);
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return util.GetResultBySql("select " + Select + " from " + table + Where(strWhere));
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            // Top is bound as a parameter; zero or less drops the top clause, though @Top is still
            // passed.
            strSql.Append("select " + (Top > 0 ? "top (@Top) " : "") + Select + " from " + table + Where(strWhere));
            if (filedOrder.Trim() != "")
            {
                // filedOrder is raw SQL text placed after order by.
                strSql.Append(" order by " + filedOrder);
            }
            return util.GetResultBySql(strSql.ToString(), new SqlParameter("@Top", Top));
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return Convert.ToInt32(util.GetResultBySql("select count(1) from " + table + Where(strWhere)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1, both included), Num descending unless orderby names a column
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // orderby is prefixed with "T.", so it must begin with a column name: "Time desc"
            // becomes "T.Time desc". With startIndex 11 and endIndex 20 the page holds rows 11 to
            // 20, the second page of ten.
            strSql.Append("select * from (select row_number() over (order by T." + (orderby.Trim() != "" ? orderby : "Num desc") + ") as Row,T.* from " + table + " T");
            strSql.Append(Where(strWhere) + ") TT where TT.Row between @startIndex and @endIndex");
            SqlParameter[] parameters = {
                    new SqlParameter("@startIndex", SqlDbType.Int,4),
                    new SqlParameter("@endIndex", SqlDbType.Int,4)};
            parameters[0].Value = startIndex;
            parameters[1].Value = endIndex;
            return util.GetResultBySql(strSql.ToString(), parameters);
        }
    }

    /// <summary>
    /// 有优先级的: Belrator_ManagePromotion and Belrator_ManageRecommended
    /// </summary>
    public abstract class Belrator_ManagePriority<T> : Belrator_Manage<T> where T : class, new()
    {
        protected Belrator_ManagePriority(string table, string key) : base(table, key)
        { }

        /// <summary>
        /// 记录总数
        /// </summary>
        public int GetCount()
        {
            // An empty condition counts every row in the table.
            return GetRecordCount("");
        }

        /// <summary>
        /// 全部记录的优先级设为inti
        /// </summary>
        public bool updatepriority(string inti)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Priority", SqlDbType.NVarChar,50)};
            parameters[0].Value = inti;
            // No where clause, so every row gets the same Priority; an empty table gives false.
            return util.FastSql("update " + table + " set Priority=@Priority", parameters) > 0;
        }
    }
}
