/*
 * Reads and writes phone bill header rows in Belrator_BillIndex of the database DbName, plus
 * acceptance records in BillCheck and the customer reservation cards in Belrator_CusCard and its
 * line table. Add and Update share ModelParameters, which maps the model's string properties onto
 * one fixed parameter list. The select methods share the Columns list, which DataRowToModel reads
 * back by name. Scalar returns the first cell of a query as text and serves the existence checks,
 * the state and department lookups, and GetRecordCount. A bill is identified both by its identity
 * Num and by BillNumberID, and Delete has an overload for each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_BillIndex (手机单据表头); 验货 and 预约 lookups beside it
    /// </summary>
    public class Belrator_BillIndex
    {
        /// <summary>
        /// Column list used by GetModel, GetList and GetListByPage. DataRowToModel reads each of
        /// these names, so removing one here makes that read fail, and a column added here reaches
        /// the model only if DataRowToModel also sets it.
        /// </summary>
        private const string Columns = "Num,PosID,BillNumberID,LoginId,BillCode,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,BillType,BillTypeID,BTypeID_,sumQty,sumTotal,KTypeID_,IfEditBill,KTypeID2_,ETypeID_,DTypeID_,CargoID,CargoID2,CargoName,CargoName2,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,BarterType,State,VipCardID,Stypeid,Stypeid2,BillCheckID,BillCheckCode,OrderCode,Explain";

        public Belrator_BillIndex()
        { }

        /// <summary>
        /// Wraps one value in a single-element array as an nvarchar(50) parameter, the shape the
        /// ManyDbUtil calls here take. The value is assigned without any conversion.
        /// </summary>
        private static SqlParameter[] Parameter(string name, object value)
        {
            SqlParameter[] parameters = {
                    new SqlParameter(name, SqlDbType.NVarChar,50)};
            parameters[0].Value = value;
            return parameters;
        }

        private static SqlParameter[] ModelParameters(Model.Belrator_BillIndex model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@PosID", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginId", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillCode", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginName", SqlDbType.NVarChar,50),
                    new SqlParameter("@UserTypeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@UserFullName", SqlDbType.NVarChar,100),
                    new SqlParameter("@LoginDate", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillDate", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillType", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillTypeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@BTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@sumQty", SqlDbType.NVarChar,50),
                    new SqlParameter("@sumTotal", SqlDbType.NVarChar,50),
                    new SqlParameter("@KTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@IfEditBill", SqlDbType.NVarChar,50),
                    new SqlParameter("@KTypeID2_", SqlDbType.NVarChar,50),
                    new SqlParameter("@ETypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@DTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@CargoID", SqlDbType.NVarChar,50),
                    new SqlParameter("@CargoID2", SqlDbType.NVarChar,50),
                    new SqlParameter("@CargoName", SqlDbType.NVarChar,100),
                    new SqlParameter("@CargoName2", SqlDbType.NVarChar,100),
                    new SqlParameter("@PreferenceMoney", SqlDbType.NVarChar,50),
                    new SqlParameter("@PayATypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@PayATypeName", SqlDbType.NVarChar,100),
                    new SqlParameter("@PayMoney", SqlDbType.NVarChar,50),
                    new SqlParameter("@PriceTrack", SqlDbType.NVarChar,50),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@BarterType", SqlDbType.NVarChar,50),
                    new SqlParameter("@State", SqlDbType.NVarChar,50),
                    new SqlParameter("@VipCardID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Stypeid", SqlDbType.NVarChar,50),
                    new SqlParameter("@Stypeid2", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillCheckID", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillCheckCode", SqlDbType.NVarChar,50),
                    new SqlParameter("@OrderCode", SqlDbType.NVarChar,50),
                    new SqlParameter("@Explain", SqlDbType.NVarChar,200),
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = model.PosID;
            parameters[1].Value = model.BillNumberID;
            parameters[2].Value = model.LoginId;
            parameters[3].Value = model.BillCode;
            parameters[4].Value = model.LoginName;
            parameters[5].Value = model.UserTypeID;
            parameters[6].Value = model.UserFullName;
            parameters[7].Value = model.LoginDate;
            parameters[8].Value = model.BillDate;
            parameters[9].Value = model.BillType;
            parameters[10].Value = model.BillTypeID;
            parameters[11].Value = model.BTypeID_;
            parameters[12].Value = model.sumQty;
            parameters[13].Value = model.sumTotal;
            parameters[14].Value = model.KTypeID_;
            parameters[15].Value = model.IfEditBill;
            parameters[16].Value = model.KTypeID2_;
            parameters[17].Value = model.ETypeID_;
            parameters[18].Value = model.DTypeID_;
            parameters[19].Value = model.CargoID;
            parameters[20].Value = model.CargoID2;
            parameters[21].Value = model.CargoName;
            parameters[22].Value = model.CargoName2;
            parameters[23].Value = model.PreferenceMoney;
            parameters[24].Value = model.PayATypeID_;
            parameters[25].Value = model.PayATypeName;
            parameters[26].Value = model.PayMoney;
            parameters[27].Value = model.PriceTrack;
            parameters[28].Value = model.Comment;
            parameters[29].Value = model.BarterType;
            parameters[30].Value = model.State;
            parameters[31].Value = model.VipCardID;
            parameters[32].Value = model.Stypeid;
            parameters[33].Value = model.Stypeid2;
            parameters[34].Value = model.BillCheckID;
            parameters[35].Value = model.BillCheckCode;
            parameters[36].Value = model.OrderCode;
            parameters[37].Value = model.Explain;

            // An empty Num becomes DBNull, as for a bill not yet inserted; any other Num must
            // parse as an integer. With DBNull, Update's Num=@Num matches no row.
            parameters[38].Value = string.IsNullOrEmpty(model.Num) ? (object)DBNull.Value : int.Parse(model.Num);
            return parameters;
        }

        /// <summary>
        /// Returns the first column of the first row as text, or "" when the query returns no rows.
        /// A DBNull cell also becomes "".
        /// </summary>
        private static string Scalar(string DbName, string sql, params SqlParameter[] parameters)
        {
            DataTable dt = ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0];
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 送货单(vchcode)是否已经验货
        /// </summary>
        public bool Ifyanhuobyvchcode(string DbName, string vchcode)
        {
            // count(1) without group by returns exactly one row, so the text is "0" when no
            // acceptance exists, and any other count means the delivery was checked.
            return Scalar(DbName, "select count(1) from BillCheck where Vchcode=@vchcode", Parameter("@vchcode", vchcode)) != "0";
        }

        /// <summary>
        /// 保存单据图片, returns the rows changed
        /// </summary>
        public int UpdateBill(string DbName, string Billnumberid, byte[] imageBytes)
        {
            // The bytes go in as an image-typed parameter and are stored unchanged; every row with
            // that BillNumberID receives them.
            SqlParameter[] parameters = {
                    new SqlParameter("@BillImage", SqlDbType.Image),
                    new SqlParameter("@Billnumberid", SqlDbType.NVarChar,50)};
            parameters[0].Value = imageBytes;
            parameters[1].Value = Billnumberid;
            return ManyDbUtil.FastSql(DbName, "update Belrator_BillIndex set BillImage=@BillImage where BillNumberID=@Billnumberid", parameters);
        }

        /// <summary>
        /// 验收: records the acceptance of the delivery bill vchcode once; false when it was accepted before
        /// </summary>
        public bool yanshousql(string DbName, string editionname, string vchcode, string date, string Number, string btypeid, string etypeid, string ktypeid, string ktypeid2, string inputno, string DTypeId, string InputNo1, string InputNo2, string InputNo3, string InputNo4, string InputNo5, string BranchId, string BranchId2, string Qty, string Total)
        {
            // names and values are parallel arrays: parameter i pairs names[i] with values[i], so
            // an entry added to one array needs its partner at the same index in the other.
            string[] names = { "vchcode", "date", "Number", "btypeid", "etypeid", "ktypeid", "ktypeid2", "inputno", "DTypeId", "InputNo1", "InputNo2", "InputNo3", "InputNo4", "InputNo5", "BranchId", "BranchId2", "Qty", "Total" };
            string[] values = { vchcode, date, Number, btypeid, etypeid, ktypeid, ktypeid2, inputno, DTypeId, InputNo1, InputNo2, InputNo3, InputNo4, InputNo5, BranchId, BranchId2, Qty, Total };
            List<SqlParameter> parameters = new List<SqlParameter>();
            for (int i = 0; i < names.Length; i++)
            {
                parameters.Add(new SqlParameter("@" + names[i], SqlDbType.NVarChar, 50) { Value = values[i] });
            }
            StringBuilder strSql = new StringBuilder();
            // The existence check and the insert run as one batch, so a vchcode already in
            // BillCheck leaves the table unchanged, no row is reported, and the method returns
            // false. @date is converted with style 120, so it must be yyyy-MM-dd or yyyy-MM-dd
            // HH:mm:ss text.
            strSql.Append("if not exists (select 1 from BillCheck where Vchcode=@vchcode) ");
            strSql.Append("insert into BillCheck(Vchcode,Date_,Number,BTypeID_,ETypeID_,KTypeID_,KTypeID2_,InputNo,DTypeID_,InputNo1,InputNo2,InputNo3,InputNo4,InputNo5,BranchId,BranchId2,Qty,Total)");
            strSql.Append(" values (@vchcode,convert(datetime,@date,120),@Number,@btypeid,@etypeid,@ktypeid,@ktypeid2,@inputno,@DTypeId,@InputNo1,@InputNo2,@InputNo3,@InputNo4,@InputNo5,@BranchId,@BranchId2,@Qty,@Total)");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 客户的预约(客户卡)明细
        /// </summary>
        public List<BLL.Interface.Belrator_BillIndex.Data> GetBtypecard(string DbName, string btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Collects the lines of every card the customer has, ordered by line Num, so a
            // customer with several cards gets all their lines in one list.
            strSql.Append("select l.BillNumberID,l.PTypeID_,l.PTypeName,l.PDAQty,l.UnitID_,l.UintName,l.Comment from Belrator_CusCard c");
            strSql.Append(" inner join Belrator_CusCard_list l on l.BillNumberID=c.BillNumberID where c.BTypeID_=@btypeid order by l.Num");
            List<BLL.Interface.Belrator_BillIndex.Data> list = new List<BLL.Interface.Belrator_BillIndex.Data>();
            // Each column is read by name; a NULL cell becomes "" through ToString.
            foreach (DataRow row in ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), Parameter("@btypeid", btypeid)).Tables[0].Rows)
            {
                list.Add(new BLL.Interface.Belrator_BillIndex.Data
                {
                    Billnumberid = row["BillNumberID"].ToString(),
                    Ptypeid = row["PTypeID_"].ToString(),
                    Ptypename = row["PTypeName"].ToString(),
                    Qty = row["PDAQty"].ToString(),
                    UnitId_ = row["UnitID_"].ToString(),
                    UnitName = row["UintName"].ToString(),
                    Comment = row["Comment"].ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            // top 1 returns a single State even if several rows share the BillNumberID; the result
            // is "" when there is no such bill or its State is NULL.
            return Scalar(DbName, "select top 1 State from Belrator_BillIndex where BillNumberID=@BillNumberID", Parameter("@BillNumberID", BillNumberID));
        }

        /// <summary>
        /// 是否存在预约
        /// </summary>
        public bool Btypecardexists(string DbName, string Btypeid)
        {
            // Same one-row count as Ifyanhuobyvchcode: "0" means the customer has no card.
            return Scalar(DbName, "select count(1) from Belrator_CusCard where BTypeID_=@Btypeid", Parameter("@Btypeid", Btypeid)) != "0";
        }

        /// <summary>
        /// 删除预约
        /// </summary>
        public bool BtypecardDelete(string DbName, string Btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Lines are deleted first because they are found through their card headers; once the
            // headers are gone, the subquery can no longer reach the lines. The result is true
            // when the batch reports any row removed.
            strSql.Append("delete from Belrator_CusCard_list where BillNumberID in (select BillNumberID from Belrator_CusCard where BTypeID_=@Btypeid);");
            strSql.Append("delete from Belrator_CusCard where BTypeID_=@Btypeid");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), Parameter("@Btypeid", Btypeid)) > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            // The condition goes to GetRecordCount as text, while the value travels separately as
            // a parameter.
            return GetRecordCount(DbName, "BillNumberID=@BillNumberID", Parameter("@BillNumberID", BillNumberID)) > 0;
        }

        /// <summary>
        /// 增加一条数据, returns its Num
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex model, string EditionName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_BillIndex(PosID,BillNumberID,LoginId,BillCode,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,BillType,BillTypeID,BTypeID_,sumQty,sumTotal,KTypeID_,IfEditBill,KTypeID2_,ETypeID_,DTypeID_,CargoID,CargoID2,CargoName,CargoName2,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,BarterType,State,VipCardID,Stypeid,Stypeid2,BillCheckID,BillCheckCode,OrderCode,Explain)");
            strSql.Append(" values (@PosID,@BillNumberID,@LoginId,@BillCode,@LoginName,@UserTypeID,@UserFullName,@LoginDate,@BillDate,@BillType,@BillTypeID,@BTypeID_,@sumQty,@sumTotal,@KTypeID_,@IfEditBill,@KTypeID2_,@ETypeID_,@DTypeID_,@CargoID,@CargoID2,@CargoName,@CargoName2,@PreferenceMoney,@PayATypeID_,@PayATypeName,@PayMoney,@PriceTrack,@Comment,@BarterType,@State,@VipCardID,@Stypeid,@Stypeid2,@BillCheckID,@BillCheckCode,@OrderCode,@Explain);");
            // select @@IDENTITY in the same batch returns the Num just created, which becomes the
            // method's result.
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), ModelParameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Belrator_BillIndex model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BillIndex set PosID=@PosID,BillNumberID=@BillNumberID,LoginId=@LoginId,BillCode=@BillCode,LoginName=@LoginName,UserTypeID=@UserTypeID,UserFullName=@UserFullName,LoginDate=@LoginDate,BillDate=@BillDate,BillType=@BillType,BillTypeID=@BillTypeID,BTypeID_=@BTypeID_,sumQty=@sumQty,sumTotal=@sumTotal,KTypeID_=@KTypeID_,IfEditBill=@IfEditBill,KTypeID2_=@KTypeID2_,ETypeID_=@ETypeID_,DTypeID_=@DTypeID_,CargoID=@CargoID,CargoID2=@CargoID2,CargoName=@CargoName,CargoName2=@CargoName2,PreferenceMoney=@PreferenceMoney,PayATypeID_=@PayATypeID_,PayATypeName=@PayATypeName,PayMoney=@PayMoney,PriceTrack=@PriceTrack,Comment=@Comment,BarterType=@BarterType,State=@State,VipCardID=@VipCardID,Stypeid=@Stypeid,Stypeid2=@Stypeid2,BillCheckID=@BillCheckID,BillCheckCode=@BillCheckCode,OrderCode=@OrderCode,Explain=@Explain");
            // Matches on Num alone and rewrites every other column from the model, including
            // BillNumberID. A model with an empty Num updates nothing and returns false.
            strSql.Append(" where Num=@Num");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Num)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = Num;
            // True only when a row with that Num was removed.
            return ManyDbUtil.FastSql(DbName, "delete from Belrator_BillIndex where Num=@Num", parameters) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {
            // Removes every header row that has this BillNumberID.
            return ManyDbUtil.FastSql(DbName, "delete from Belrator_BillIndex where BillNumberID=@BillNumberID", Parameter("@BillNumberID", BillNumberID)) > 0;
        }

        /// <summary>
        /// 批量删除数据: Numlist is a comma list of Num
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            // Numlist is placed inside in (...) exactly as written, so it must be a comma list of
            // integers such as 3,7,12; an empty list makes the statement fail.
            return ManyDbUtil.FastSql(DbName, "delete from Belrator_BillIndex where Num in (" + Numlist + ")") > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_BillIndex GetModel(string DbName, int Num)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Num", SqlDbType.Int,4)};
            parameters[0].Value = Num;
            // Returns null when no row has that Num, not an empty model.
            DataSet ds = ManyDbUtil.GetResultBySql(DbName, "select top 1 " + Columns + " from Belrator_BillIndex where Num=@Num", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_BillIndex DataRowToModel(DataRow row)
        {
            Model.Belrator_BillIndex model = new Model.Belrator_BillIndex();
            // A null row gives a model with no property set.
            if (row != null)
            {
                // Every cell goes through ToString, so NULL columns become "" and numeric columns
                // such as Num come back as their text.
                model.Num = row["Num"].ToString();
                model.PosID = row["PosID"].ToString();
                model.BillNumberID = row["BillNumberID"].ToString();
                model.LoginId = row["LoginId"].ToString();
                model.BillCode = row["BillCode"].ToString();
                model.LoginName = row["LoginName"].ToString();
                model.UserTypeID = row["UserTypeID"].ToString();
                model.UserFullName = row["UserFullName"].ToString();
                model.LoginDate = row["LoginDate"].ToString();
                model.BillDate = row["BillDate"].ToString();
                model.BillType = row["BillType"].ToString();
                model.BillTypeID = row["BillTypeID"].ToString();
                model.BTypeID_ = row["BTypeID_"].ToString();
                model.sumQty = row["sumQty"].ToString();
                model.sumTotal = row["sumTotal"].ToString();
                model.KTypeID_ = row["KTypeID_"].ToString();
                model.IfEditBill = row["IfEditBill"].ToString();
                model.KTypeID2_ = row["KTypeID2_"].ToString();
                model.ETypeID_ = row["ETypeID_"].ToString();
                model.DTypeID_ = row["DTypeID_"].ToString();
                model.CargoID = row["CargoID"].ToString();
                model.CargoID2 = row["CargoID2"].ToString();
                model.CargoName = row["CargoName"].ToString();
                model.CargoName2 = row["CargoName2"].ToString();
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
                model.Explain = row["Explain"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            // Top 0 adds no top clause, so every matching row is returned in Num order.
            return GetList(DbName, 0, strWhere, "Num");
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" " + Columns + " from Belrator_BillIndex ");
            // strWhere and filedOrder are inserted as SQL text, so callers pass a complete
            // condition such as State='1' and an order-by column list. strWhere must not be null,
            // because it is trimmed.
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
            strSql.Append("select count(1) from Belrator_BillIndex");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Converts count(1)'s text to an int. The parameters let callers such as Exists bind
            // the values named in strWhere.
            return Convert.ToInt32(Scalar(DbName, strSql.ToString(), parameters));
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from ( select row_number() over (order by ");
            // An empty orderby falls back to Num desc, so the newest bills come first.
            strSql.Append(orderby.Trim() != "" ? orderby : "Num desc");
            strSql.Append(") as Row, " + Columns + " from Belrator_BillIndex T ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row counts from 1 and between includes both ends, so startIndex 11 and endIndex 20
            // return ten rows: the second page of ten.
            strSql.AppendFormat(" where TT.Row between {0} and {1}", startIndex, endIndex);
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString());
        }

        /// <summary>
        /// 职员(typeid)所在部门
        /// </summary>
        public string GetDtypeId(string DbName, string typeid)
        {
            // Returns "" when the employee is not in EType or has no department.
            return Scalar(DbName, "select top 1 DTypeID_ from EType where ETypeID_=@typeid", Parameter("@typeid", typeid));
        }
    }
}
