/*
 * Reads and writes phone bill detail rows in the Belrator_BillIndex_List table of whichever
 * database DbName names, sending every statement through ManyDbUtil. Add and Update get their
 * parameters from ModelParameters, which maps a model's fields to named parameters. Exists and
 * Delete work on a whole bill and share BillParameter. Reads return either DataSets or, through
 * GetModel, models built by DataRowToModel from the columns listed in Columns. Exists builds on
 * GetRecordCount, the short GetList overload calls the full one, and no state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_BillIndex_List (手机单据明细)
    /// </summary>
    public class Belrator_BillIndex_List
    {
        /// <summary>
        /// Column list shared by GetModel and GetList; it must contain every column that
        /// DataRowToModel reads, or the DataRow indexer throws for the missing name.
        /// </summary>
        private const string Columns = "Num,BillNumberID,DetailRowID,DetailType_,STypeID_,PTypeID_,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,GoodSorder,GoodsNumber,ProduceDate,ValidDate,Serial,Comment,OrderID,StockQty,UsedType,DistTotal,PreferenTotal,PackQty,ParBarcode,Stockuniqueid,SizeID,ColorID,ColorName,SizeName";

        public Belrator_BillIndex_List()
        { }

        private static SqlParameter[] ModelParameters(Model.Belrator_BillIndex_List model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@DetailRowID", SqlDbType.NVarChar,50),
                    new SqlParameter("@DetailType_", SqlDbType.NVarChar,50),
                    new SqlParameter("@STypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@PTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@PTypeName", SqlDbType.NVarChar,100),
                    new SqlParameter("@KTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@KTypeID2_", SqlDbType.NVarChar,50),
                    new SqlParameter("@UnitID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@UintNum", SqlDbType.NVarChar,50),
                    new SqlParameter("@UintName", SqlDbType.NVarChar,50),
                    new SqlParameter("@UintRate", SqlDbType.NVarChar,50),
                    new SqlParameter("@PDAQty", SqlDbType.NVarChar,50),
                    new SqlParameter("@PDAPrice", SqlDbType.NVarChar,50),
                    new SqlParameter("@PDADiscount", SqlDbType.NVarChar,50),
                    new SqlParameter("@PDADistPrice", SqlDbType.NVarChar,50),
                    new SqlParameter("@GoodSorder", SqlDbType.NVarChar,50),
                    new SqlParameter("@GoodsNumber", SqlDbType.NVarChar,50),
                    new SqlParameter("@ProduceDate", SqlDbType.NVarChar,50),
                    new SqlParameter("@ValidDate", SqlDbType.NVarChar,50),
                    new SqlParameter("@Serial", SqlDbType.NVarChar,50),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@OrderID", SqlDbType.NVarChar,50),
                    new SqlParameter("@StockQty", SqlDbType.NVarChar,50),
                    new SqlParameter("@UsedType", SqlDbType.NVarChar,50),
                    new SqlParameter("@DistTotal", SqlDbType.NVarChar,50),
                    new SqlParameter("@PreferenTotal", SqlDbType.NVarChar,50),
                    new SqlParameter("@PackQty", SqlDbType.NVarChar,50),
                    new SqlParameter("@ParBarcode", SqlDbType.NVarChar,50),
                    new SqlParameter("@Stockuniqueid", SqlDbType.NVarChar,50),
                    new SqlParameter("@SizeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@ColorID", SqlDbType.NVarChar,50),
                    new SqlParameter("@ColorName", SqlDbType.NVarChar,50),
                    new SqlParameter("@SizeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = model.BillNumberID;
            parameters[1].Value = model.DetailRowID;
            parameters[2].Value = model.DetailType_;
            parameters[3].Value = model.STypeID_;
            parameters[4].Value = model.PTypeID_;
            parameters[5].Value = model.PTypeName;
            parameters[6].Value = model.KTypeID_;
            parameters[7].Value = model.KTypeID2_;
            parameters[8].Value = model.UnitID_;
            parameters[9].Value = model.UintNum;
            parameters[10].Value = model.UintName;
            parameters[11].Value = model.UintRate;
            parameters[12].Value = model.PDAQty;
            parameters[13].Value = model.PDAPrice;
            parameters[14].Value = model.PDADiscount;
            parameters[15].Value = model.PDADistPrice;
            parameters[16].Value = model.GoodSorder;
            parameters[17].Value = model.GoodsNumber;
            parameters[18].Value = model.ProduceDate;
            parameters[19].Value = model.ValidDate;
            parameters[20].Value = model.Serial;
            parameters[21].Value = model.Comment;
            parameters[22].Value = model.OrderID;
            parameters[23].Value = model.StockQty;
            parameters[24].Value = model.UsedType;
            parameters[25].Value = model.DistTotal;
            parameters[26].Value = model.PreferenTotal;
            parameters[27].Value = model.PackQty;
            parameters[28].Value = model.ParBarcode;
            parameters[29].Value = model.Stockuniqueid;
            parameters[30].Value = model.SizeID;
            parameters[31].Value = model.ColorID;
            parameters[32].Value = model.ColorName;
            parameters[33].Value = model.SizeName;

            // Num is the row key: Update matches on it in its where clause, while Add's insert
            // statement does not refer to @Num.
            parameters[34].Value = model.Num;
            return parameters;
        }

        /// <summary>
        /// Single parameter for the statements that select by bill number, used by Exists and
        /// Delete.
        /// </summary>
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
            // Returns the largest Num plus one, or 1 on an empty table because isnull turns the
            // null max into 0; with Nums 3 and 7 present it returns 8. The method only reads, so
            // two callers can get the same value.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, "select isnull(max(Num),0)+1 from Belrator_BillIndex_List").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 是否存在该单据的明细
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            // Counts through GetRecordCount with a filter that refers to @BillNumberID, so the
            // bill number travels as a parameter rather than as part of the SQL text.
            return GetRecordCount(DbName, "BillNumberID=@BillNumberID", BillParameter(BillNumberID)) > 0;
        }

        /// <summary>
        /// 增加一条数据, returns its Num
        /// </summary>
        public int Add(string EDITIONNAME, string DbName, Model.Belrator_BillIndex_List model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_BillIndex_List(BillNumberID,DetailRowID,DetailType_,STypeID_,PTypeID_,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,GoodSorder,GoodsNumber,ProduceDate,ValidDate,Serial,Comment,OrderID,StockQty,UsedType,DistTotal,PreferenTotal,PackQty,ParBarcode,Stockuniqueid,SizeID,ColorID,ColorName,SizeName)");
            strSql.Append(" values (@BillNumberID,@DetailRowID,@DetailType_,@STypeID_,@PTypeID_,@PTypeName,@KTypeID_,@KTypeID2_,@UnitID_,@UintNum,@UintName,@UintRate,@PDAQty,@PDAPrice,@PDADiscount,@PDADistPrice,@GoodSorder,@GoodsNumber,@ProduceDate,@ValidDate,@Serial,@Comment,@OrderID,@StockQty,@UsedType,@DistTotal,@PreferenTotal,@PackQty,@ParBarcode,@Stockuniqueid,@SizeID,@ColorID,@ColorName,@SizeName);");
            // The insert and select @@IDENTITY run as one batch on one connection; @@IDENTITY
            // gives the last identity value made in that session, which is converted and returned
            // as the new row's Num.
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), ModelParameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Belrator_BillIndex_List model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BillIndex_List set BillNumberID=@BillNumberID,DetailRowID=@DetailRowID,DetailType_=@DetailType_,STypeID_=@STypeID_,PTypeID_=@PTypeID_,PTypeName=@PTypeName,KTypeID_=@KTypeID_,KTypeID2_=@KTypeID2_,UnitID_=@UnitID_,UintNum=@UintNum,UintName=@UintName,UintRate=@UintRate,PDAQty=@PDAQty,PDAPrice=@PDAPrice,PDADiscount=@PDADiscount,PDADistPrice=@PDADistPrice,GoodSorder=@GoodSorder,GoodsNumber=@GoodsNumber,ProduceDate=@ProduceDate,ValidDate=@ValidDate,Serial=@Serial,Comment=@Comment,OrderID=@OrderID,StockQty=@StockQty,UsedType=@UsedType,DistTotal=@DistTotal,PreferenTotal=@PreferenTotal,PackQty=@PackQty,ParBarcode=@ParBarcode,Stockuniqueid=@Stockuniqueid,SizeID=@SizeID,ColorID=@ColorID,ColorName=@ColorName,SizeName=@SizeName");
            strSql.Append(" where Num=@Num");
            // True when at least one row with the model's Num changed; a Num that matches no row
            // gives false rather than an error.
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除单据的明细
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {
            // Removes every detail row of the bill in one statement; false means no row had that
            // bill number.
            return ManyDbUtil.FastSql(DbName, "delete from Belrator_BillIndex_List where BillNumberID=@BillNumberID", BillParameter(BillNumberID)) > 0;
        }

        /// <summary>
        /// 批量删除数据: Numlist is a comma list of Num
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            // Numlist is placed inside in (...) exactly as given, so it must already be a SQL list
            // of numbers such as 3,7,12; an empty string makes the statement invalid.
            return ManyDbUtil.FastSql(DbName, "delete from Belrator_BillIndex_List where Num in (" + Numlist + ")") > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_BillIndex_List GetModel(string DbName, int Num)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = Num;
            // top 1 limits the result to one row; when no row has this Num the method returns null
            // instead of an empty model.
            DataSet ds = ManyDbUtil.GetResultBySql(DbName, "select top 1 " + Columns + " from Belrator_BillIndex_List where Num=@Num", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_BillIndex_List DataRowToModel(DataRow row)
        {
            Model.Belrator_BillIndex_List model = new Model.Belrator_BillIndex_List();
            // A null row yields a new model with default field values rather than null.
            if (row != null)
            {
                // Num is parsed from its string form, so a DBNull Num becomes an empty string and
                // int.Parse throws FormatException. The other columns stay as text, with DBNull
                // turned into an empty string.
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
                model.StockQty = row["StockQty"].ToString();
                model.UsedType = row["UsedType"].ToString();
                model.DistTotal = row["DistTotal"].ToString();
                model.PreferenTotal = row["PreferenTotal"].ToString();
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
            // No row limit, no extra parameters, ordered by Num ascending.
            return GetList(DbName, 0, strWhere, "Num");
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less leaves out the top clause, so all matching rows are returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" " + Columns + " from Belrator_BillIndex_List ");
            // strWhere and filedOrder are appended to the SQL as written; a blank or whitespace
            // strWhere skips the where clause, while a null one throws on Trim.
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
            // The params array carries the values that strWhere refers to, as Exists does with
            // @BillNumberID; with no parameters, strWhere must be complete SQL on its own.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_BillIndex_List");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) always returns one row, so Rows[0][0] is present even when nothing matches
            // and the result is then 0.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Numbers the filtered rows with row_number in the requested order inside a derived
            // table, then keeps those numbered startIndex through endIndex inclusive; startIndex
            // 11 and endIndex 20 give the second page of ten rows.
            strSql.Append("select * from ( select row_number() over (order by ");
            // A blank orderby falls back to Num desc, so the largest Num is numbered 1.
            strSql.Append(orderby.Trim() != "" ? orderby : "Num desc");
            // T.* takes every table column, so each returned row has the extra Row column plus all
            // table columns, which may be more than Columns lists.
            strSql.Append(") as Row, T.* from Belrator_BillIndex_List T ");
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
