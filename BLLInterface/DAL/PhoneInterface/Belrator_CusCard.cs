/*
 * Reads and writes customer bill header rows on a table whose name is chosen at construction,
 * passing a database name to ManyDbUtil on every call. The non-generic class fixes that table to
 * Belrator_CusCard, while the generic class takes any table name and turns rows into T. Fields is
 * the one column list behind the insert, the update's set clause, both select lists and the value
 * order in ModelParameters. Add builds a row from a phone bill model and returns the new Num;
 * Update, GetModel and one Delete key on Num, and gETsTATE, Exists and the other Delete key on
 * BillNumberID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_CusCard (客户卡单据表头)
    /// </summary>
    public class Belrator_CusCard : Belrator_CusCard<Model.Belrator_CusCard>
    {
        /// <summary>
        /// Binds the generic code to the Belrator_CusCard table, with rows read as
        /// Model.Belrator_CusCard.
        /// </summary>
        public Belrator_CusCard()
            : base("Belrator_CusCard")
        { }
    }

    /// <summary>
    /// A customer bill header on the table TableName (客户卡 Belrator_CusCard, 客户库存单 belrator_cusstock),
    /// added from a phone bill (Model.Belrator_BillIndex) and read as T
    /// </summary>
    public class Belrator_CusCard<T> where T : Model.Belrator_CusCard, new()
    {
        /// <summary>
        /// Holds 31 columns, without Num. ModelParameters pairs values with these names by
        /// position, so Add and Update must pass their 31 values in exactly this order. A new
        /// column needs a value in both calls and a line in DataRowToModel.
        /// </summary>
        private const string Fields = "BillNumberID,BillCode,LoginId,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,BillType,BillTypeID,BTypeID_,sumQty,sumTotal,KTypeID_,KTypeID2_,ETypeID_,DTypeID_,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,BarterType,State,VipCardID,Stypeid,Stypeid2,BillCheckID,BillCheckCode,OrderCode";
        /// <summary>
        /// Concatenated into every statement as text, since a table name cannot be a SqlParameter.
        /// </summary>
        protected readonly string TableName;

        public Belrator_CusCard(string TableName)
        {
            this.TableName = TableName;
        }

        /// <summary>
        /// Wraps one NVarChar(50) parameter in an array so it can be passed straight to the params
        /// argument of Scalar or GetRecordCount.
        /// </summary>
        protected static SqlParameter[] Parameter(string name, object value)
        {
            SqlParameter[] parameters = {
                    new SqlParameter(name, SqlDbType.NVarChar,50)};
            parameters[0].Value = value;
            return parameters;
        }

        /// <summary>
        /// @Num and one parameter a field, values in the order of Fields
        /// </summary>
        private static SqlParameter[] ModelParameters(int Num, params object[] values)
        {
            // Names come from Fields, so values[i] must match names[i]. For example, LoginDate is
            // the 7th name and takes values[6]. Fewer than 31 values throws
            // IndexOutOfRangeException, and extra values are ignored.
            string[] names = Fields.Split(',');
            SqlParameter[] parameters = new SqlParameter[names.Length + 1];
            for (int i = 0; i < names.Length; i++)
            {
                // Only a DateTime value is typed DateTime. Everything else, including a null,
                // becomes NVarChar(200).
                parameters[i] = new SqlParameter("@" + names[i], values[i] is DateTime ? SqlDbType.DateTime : SqlDbType.NVarChar, 200);
                // A null value is sent as DBNull, so the column is written as NULL.
                parameters[i].Value = values[i] ?? DBNull.Value;
            }
            // @Num goes last, after the Fields parameters. Add passes 0 because its insert never
            // refers to @Num.
            parameters[names.Length] = new SqlParameter("@Num", SqlDbType.Int, 4);
            parameters[names.Length].Value = Num;
            return parameters;
        }

        protected string Scalar(string DbName, string sql, params SqlParameter[] parameters)
        {
            DataTable dt = ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0];
            // Returns the first column of the first row as text, or "" when the query returns no
            // rows.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            // Gives "" when no row has this BillNumberID.
            return Scalar(DbName, "select top 1 State from " + TableName + " where BillNumberID=@BillNumberID", Parameter("@BillNumberID", BillNumberID));
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            // Counts matching rows through GetRecordCount rather than fetching one.
            return GetRecordCount(DbName, "BillNumberID=@BillNumberID", Parameter("@BillNumberID", BillNumberID)) > 0;
        }

        /// <summary>
        /// 增加一条数据, returns its Num
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into " + TableName + "(" + Fields + ")");
            // Prefixing "@" and replacing each comma with ",@" turns the column list into a
            // matching parameter list: "@BillNumberID,@BillCode,...".
            strSql.Append(" values (@" + Fields.Replace(",", ",@") + ");");
            // Runs in the same batch as the insert, so it returns the identity value just
            // generated. Add reads that value as the new Num.
            strSql.Append("select @@IDENTITY");
            // The source is a phone bill index model rather than T, and its properties are listed
            // in Fields order.
            SqlParameter[] parameters = ModelParameters(0, model.BillNumberID, model.BillCode, model.LoginId, model.LoginName, model.UserTypeID, model.UserFullName,
                model.LoginDate, model.BillDate, model.BillType, model.BillTypeID, model.BTypeID_, model.sumQty, model.sumTotal, model.KTypeID_, model.KTypeID2_,
                model.ETypeID_, model.DTypeID_, model.PreferenceMoney, model.PayATypeID_, model.PayATypeName, model.PayMoney, model.PriceTrack, model.Comment,
                model.BarterType, model.State, model.VipCardID, model.Stypeid, model.Stypeid2, model.BillCheckID, model.BillCheckCode, model.OrderCode);
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, T model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + TableName + " set ");
            foreach (string name in Fields.Split(','))
            {
                // Writes "Column=@Column," for each field, and the trailing comma is removed just
                // after.
                strSql.Append(name + "=@" + name + ",");
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(" where Num=@Num");
            // model.Num must hold an integer, as it does for a model from GetModel; otherwise
            // int.Parse throws before any SQL runs. A LoginDate left at DateTime.MinValue is sent
            // as null, so the column is written as NULL.
            SqlParameter[] parameters = ModelParameters(int.Parse(model.Num), model.BillNumberID, model.BillCode, model.LoginId, model.LoginName, model.UserTypeID, model.UserFullName,
                model.LoginDate == DateTime.MinValue ? null : (object)model.LoginDate, model.BillDate, model.BillType, model.BillTypeID, model.BTypeID_, model.sumQty, model.sumTotal,
                model.KTypeID_, model.KTypeID2_, model.ETypeID_, model.DTypeID_, model.PreferenceMoney, model.PayATypeID_, model.PayATypeName, model.PayMoney, model.PriceTrack,
                model.Comment, model.BarterType, model.State, model.VipCardID, model.Stypeid, model.Stypeid2, model.BillCheckID, model.BillCheckCode, model.OrderCode);
            // True when at least one row was changed, which means the Num exists.
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Num)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = Num;
            // True when a row with that Num was removed.
            return ManyDbUtil.FastSql(DbName, "delete from " + TableName + " where Num=@Num", parameters) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {
            // Removes every row carrying this BillNumberID, not just one.
            return ManyDbUtil.FastSql(DbName, "delete from " + TableName + " where BillNumberID=@BillNumberID", Parameter("@BillNumberID", BillNumberID)) > 0;
        }

        /// <summary>
        /// 批量删除数据: Numlist is a comma list of Num
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            // Numlist goes into the SQL unchanged, so "3,5,8" becomes "Num in (3,5,8)". An empty
            // list gives "in ()", which SQL Server rejects.
            return ManyDbUtil.FastSql(DbName, "delete from " + TableName + " where Num in (" + Numlist + ")") > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public T GetModel(string DbName, int Num)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = Num;
            // Num is selected ahead of Fields because DataRowToModel reads it by name.
            DataSet ds = ManyDbUtil.GetResultBySql(DbName, "select top 1 Num," + Fields + " from " + TableName + " where Num=@Num", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            // No row with that Num gives null rather than an empty model.
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public T DataRowToModel(DataRow row)
        {
            // Created even when row is null, so a null row yields a model with default values.
            T model = new T();
            if (row != null)
            {
                model.Num = row["Num"].ToString();
                model.BillNumberID = row["BillNumberID"].ToString();
                model.BillCode = row["BillCode"].ToString();
                model.LoginId = row["LoginId"].ToString();
                model.LoginName = row["LoginName"].ToString();
                model.UserTypeID = row["UserTypeID"].ToString();
                model.UserFullName = row["UserFullName"].ToString();
                // A NULL LoginDate leaves the model's default date. The text columns below turn
                // DBNull into "" through ToString.
                if (row["LoginDate"] != DBNull.Value)
                {
                    model.LoginDate = Convert.ToDateTime(row["LoginDate"]);
                }
                model.BillDate = row["BillDate"].ToString();
                model.BillType = row["BillType"].ToString();
                model.BillTypeID = row["BillTypeID"].ToString();
                model.BTypeID_ = row["BTypeID_"].ToString();
                model.sumQty = row["sumQty"].ToString();
                model.sumTotal = row["sumTotal"].ToString();
                model.KTypeID_ = row["KTypeID_"].ToString();
                model.KTypeID2_ = row["KTypeID2_"].ToString();
                model.ETypeID_ = row["ETypeID_"].ToString();
                model.DTypeID_ = row["DTypeID_"].ToString();
                model.PreferenceMoney = row["PreferenceMoney"].ToString();
                model.PayATypeID_ = row["PayATypeID_"].ToString();
                model.PayATypeName = row["PayATypeName"].ToString();
                model.PayMoney = row["PayMoney"].ToString();
                model.PriceTrack = row["PriceTrack"].ToString();
                model.Comment = row["Comment"].ToString();
                model.BarterType = row["BarterType"].ToString();
                model.State = row["State"].ToString();
                model.VipCardID = row["VipCardID"].ToString();
                model.Stypeid = row["Stypeid"].ToString();
                model.Stypeid2 = row["Stypeid2"].ToString();
                model.BillCheckID = row["BillCheckID"].ToString();
                model.BillCheckCode = row["BillCheckCode"].ToString();
                model.OrderCode = row["OrderCode"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            // Top 0 means no row limit, and rows come back ordered by Num.
            return GetList(DbName, 0, strWhere, "Num");
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or below leaves out the top clause and returns all rows.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Num," + Fields + " from " + TableName + " ");
            // strWhere must not be null. Blank or whitespace text means no where clause.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is required, since the order by clause is always written.
            strSql.Append(" order by " + filedOrder);
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere, params SqlParameter[] parameters)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from " + TableName);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) always returns one row, so Scalar never gives "" here.
            return Convert.ToInt32(Scalar(DbName, strSql.ToString(), parameters));
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from ( select row_number() over (order by ");
            // A blank orderby falls back to Num descending.
            strSql.Append(orderby.Trim() != "" ? orderby : "Num desc");
            // The inner query also returns the Row number column, so callers see Row next to Num
            // and the fields.
            strSql.Append(") as Row, Num," + Fields + " from " + TableName + " T ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" ) TT");
            // Bounds are inclusive and counted from 1. For example, startIndex 11 and endIndex 20
            // returns rows 11 through 20, which is ten rows.
            strSql.AppendFormat(" where TT.Row between {0} and {1}", startIndex, endIndex);
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString());
        }
    }
}
