/*
 * Reads and writes customer bill detail rows through ManyDbUtil, using one generic class whose
 * table name is fixed at construction. The non-generic Belrator_CusCard_list binds it to the
 * Belrator_CusCard_list table and model, and further subclasses can bind other tables with the
 * same columns. The Fields list drives the insert columns, the update set clause, the parameter
 * names and the selected columns, so its order must match the values passed to ModelParameters.
 * Add copies a phone bill line model into the table, while reads return T built by DataRowToModel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_CusCard_list (客户卡单据明细)
    /// </summary>
    public class Belrator_CusCard_list : Belrator_CusCard_list<Model.Belrator_CusCard_list>
    {
        public Belrator_CusCard_list()
            : base("Belrator_CusCard_list")
        { }
    }

    /// <summary>
    /// A customer bill line on the table TableName (Belrator_CusCard_list, belrator_cusstock_list), added
    /// from a phone bill line (Model.Belrator_BillIndex_List) and read as T
    /// </summary>
    public class Belrator_CusCard_list<T> where T : Model.Belrator_CusCard_list, new()
    {
        /// <summary>
        /// Comma list of the 31 text columns; unlike the phone bill Columns it has no Num,
        /// StockQty, DistTotal or PreferenTotal, so those are neither written nor read here.
        /// </summary>
        private const string Fields = "BillNumberID,DetailRowID,DetailType_,STypeID_,PTypeID_,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,GoodSorder,GoodsNumber,ProduceDate,ValidDate,Serial,Comment,OrderID,UsedType,PackQty,ParBarcode,Stockuniqueid,SizeID,ColorID,ColorName,SizeName";
        /// <summary>
        /// Set once by the constructor and joined into every statement as text, so it must be a
        /// valid table name.
        /// </summary>
        protected readonly string TableName;

        public Belrator_CusCard_list(string TableName)
        {
            this.TableName = TableName;
        }

        /// <summary>
        /// @Num and one parameter a field, values in the order of Fields
        /// </summary>
        private static SqlParameter[] ModelParameters(int Num, params string[] values)
        {
            // Values are matched to Fields by position, so each caller must pass 31 values in
            // Fields order; fewer values make values[i] throw IndexOutOfRangeException. Every text
            // parameter is NVarChar 200, and a null value is sent as DBNull.Value.
            string[] names = Fields.Split(',');
            SqlParameter[] parameters = new SqlParameter[names.Length + 1];
            for (int i = 0; i < names.Length; i++)
            {
                parameters[i] = new SqlParameter("@" + names[i], SqlDbType.NVarChar, 200);
                parameters[i].Value = (object)values[i] ?? DBNull.Value;
            }
            // @Num goes last, at index 31; Update uses it in its where clause and Add's insert
            // does not refer to it.
            parameters[names.Length] = new SqlParameter("@Num", SqlDbType.Int, 4);
            parameters[names.Length].Value = Num;
            return parameters;
        }

        private static SqlParameter[] BillParameter(string BillNumberID)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50)};
            parameters[0].Value = BillNumberID;
            return parameters;
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
        {
            // Largest Num plus one, or 1 on an empty table.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, "select isnull(max(Num),0)+1 from " + TableName).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 是否存在该单据的明细
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            // The bill number is passed as @BillNumberID through BillParameter, not written into
            // the filter text.
            return GetRecordCount(DbName, "BillNumberID=@BillNumberID", BillParameter(BillNumberID)) > 0;
        }

        /// <summary>
        /// 增加一条数据, returns its Num
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex_List model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into " + TableName + "(" + Fields + ")");
            // The values list is built from Fields by prefixing each name with @, so
            // "BillNumberID,DetailRowID" becomes "@BillNumberID,@DetailRowID" and columns and
            // parameters stay in step.
            strSql.Append(" values (@" + Fields.Replace(",", ",@") + ");");
            strSql.Append("select @@IDENTITY");
            // The source is a phone bill line model, so this copies a phone detail row into the
            // customer table; Num 0 fills the @Num slot, which the insert does not read.
            SqlParameter[] parameters = ModelParameters(0, model.BillNumberID, model.DetailRowID, model.DetailType_, model.STypeID_, model.PTypeID_, model.PTypeName,
                model.KTypeID_, model.KTypeID2_, model.UnitID_, model.UintNum, model.UintName, model.UintRate, model.PDAQty, model.PDAPrice, model.PDADiscount,
                model.PDADistPrice, model.GoodSorder, model.GoodsNumber, model.ProduceDate, model.ValidDate, model.Serial, model.Comment, model.OrderID,
                model.UsedType, model.PackQty, model.ParBarcode, model.Stockuniqueid, model.SizeID, model.ColorID, model.ColorName, model.SizeName);
            // select @@IDENTITY in the same batch yields the identity value made by this insert,
            // returned as the new row's Num.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, T model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + TableName + " set ");
            // Writes name=@name followed by a comma for each field, then removes the final comma,
            // giving BillNumberID=@BillNumberID,...,SizeName=@SizeName.
            foreach (string name in Fields.Split(','))
            {
                strSql.Append(name + "=@" + name + ",");
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(" where Num=@Num");
            SqlParameter[] parameters = ModelParameters(model.Num, model.BillNumberID, model.DetailRowID, model.DetailType_, model.STypeID_, model.PTypeID_, model.PTypeName,
                model.KTypeID_, model.KTypeID2_, model.UnitID_, model.UintNum, model.UintName, model.UintRate, model.PDAQty, model.PDAPrice, model.PDADiscount,
                model.PDADistPrice, model.GoodSorder, model.GoodsNumber, model.ProduceDate, model.ValidDate, model.Serial, model.Comment, model.OrderID,
                model.UsedType, model.PackQty, model.ParBarcode, model.Stockuniqueid, model.SizeID, model.ColorID, model.ColorName, model.SizeName);
            // True when a row with model.Num changed; a Num that matches no row gives false.
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 删除单据的明细
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {
            // Removes all rows of the bill in the configured table; false means none matched.
            return ManyDbUtil.FastSql(DbName, "delete from " + TableName + " where BillNumberID=@BillNumberID", BillParameter(BillNumberID)) > 0;
        }

        /// <summary>
        /// 批量删除数据: Numlist is a comma list of Num
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            // Numlist is inserted into the SQL as written and must be a comma list of numbers; an
            // empty string makes the statement invalid.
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
            // Selects Num along with Fields so DataRowToModel finds every column it reads; null is
            // returned when no row has this Num.
            DataSet ds = ManyDbUtil.GetResultBySql(DbName, "select top 1 Num," + Fields + " from " + TableName + " where Num=@Num", parameters);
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
            // The new() constraint lets this build the caller's model type; a null row returns
            // that model with default values.
            T model = new T();
            if (row != null)
            {
                // A DBNull Num gives an empty string and int.Parse throws FormatException; the
                // text columns turn DBNull into an empty string.
                model.Num = int.Parse(row["Num"].ToString());
                model.BillNumberID = row["BillNumberID"].ToString();
                model.DetailRowID = row["DetailRowID"].ToString();
                model.DetailType_ = row["DetailType_"].ToString();
                model.STypeID_ = row["STypeID_"].ToString();
                model.PTypeID_ = row["PTypeID_"].ToString();
                model.PTypeName = row["PTypeName"].ToString();
                model.KTypeID_ = row["KTypeID_"].ToString();
                model.KTypeID2_ = row["KTypeID2_"].ToString();
                model.UnitID_ = row["UnitID_"].ToString();
                model.UintNum = row["UintNum"].ToString();
                model.UintName = row["UintName"].ToString();
                model.UintRate = row["UintRate"].ToString();
                model.PDAQty = row["PDAQty"].ToString();
                model.PDAPrice = row["PDAPrice"].ToString();
                model.PDADiscount = row["PDADiscount"].ToString();
                model.PDADistPrice = row["PDADistPrice"].ToString();
                model.GoodSorder = row["GoodSorder"].ToString();
                model.GoodsNumber = row["GoodsNumber"].ToString();
                model.ProduceDate = row["ProduceDate"].ToString();
                model.ValidDate = row["ValidDate"].ToString();
                model.Serial = row["Serial"].ToString();
                model.Comment = row["Comment"].ToString();
                model.OrderID = row["OrderID"].ToString();
                model.UsedType = row["UsedType"].ToString();
                model.PackQty = row["PackQty"].ToString();
                model.ParBarcode = row["ParBarcode"].ToString();
                model.Stockuniqueid = row["Stockuniqueid"].ToString();
                model.SizeID = row["SizeID"].ToString();
                model.ColorID = row["ColorID"].ToString();
                model.ColorName = row["ColorName"].ToString();
                model.SizeName = row["SizeName"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            return GetList(DbName, 0, strWhere, "Num");
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less returns all matching rows.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            // Num plus Fields rather than *, so the result has the same columns as GetModel's; a
            // null strWhere throws on Trim below.
            strSql.Append(" Num," + Fields + " from " + TableName + " ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere, params SqlParameter[] parameters)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) always returns one row, so a filter matching nothing gives 0, not an error.
            strSql.Append("select count(1) from " + TableName);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from ( select row_number() over (order by ");
            // A blank orderby falls back to Num desc; rows numbered startIndex through endIndex
            // inclusive are kept, so 1 and 10 give the first ten.
            strSql.Append(orderby.Trim() != "" ? orderby : "Num desc");
            // The inner select lists Num and Fields rather than *, so each page row has Row
            // followed by exactly those columns.
            strSql.Append(") as Row, Num," + Fields + " from " + TableName + " T ");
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
