/*
 * Copies a phone bill from Belrator_BillIndex and Belrator_BillIndex_List into BillIndex and
 * BillDetail, then posts it by adding its quantities into Stock_HH. Submit makes the copy once per
 * BillNumberID; the sfVchOrderG row that links the new Vchcode to the bill number serves both as
 * the guard against a second copy and as the lookup that GerVchcodeById uses later. Move clears
 * Draft on a BillIndex row when a caller-given condition holds, and only then changes stock, so
 * the public posting methods differ only in that condition. FZPosting runs both steps;
 * IsSubmitBill runs only the copy.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:SubmitBill. A phone bill goes into the accounting bill tables (BillIndex, BillDetail;
    /// sfVchOrderG links it to its phone bill number) as a draft; posting moves its stock (Stock_HH)
    /// by its bill type's StockMode (VchTypes) and clears Draft.
    /// </summary>
    public class SubmitBill
    {
        public SubmitBill()
        { }

        /// <summary>
        /// Wraps one value as a single NVarChar(50) parameter for the one-argument lookups below.
        /// </summary>
        private static SqlParameter[] Parameter(string name, object value)
        {
            SqlParameter[] parameters = {
                    new SqlParameter(name, SqlDbType.NVarChar,50)};
            parameters[0].Value = value;
            return parameters;
        }

        /// <summary>
        /// Reads the first cell of the first result table as an int; every count(1) check goes
        /// through here.
        /// </summary>
        private static int Count(string DbName, string sql, params SqlParameter[] parameters)
        {
            return System.Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 执行查询语句
        /// </summary>
        public DataTable exswl(string DbName, string sql)
        {
            return ManyDbUtil.GetResultBySql(DbName, sql).Tables[0];
        }

        /// <summary>
        /// 验货单是否可以提交: the inspection bill exists and the delivery it names (OrderCode) is not accepted yet
        /// </summary>
        public bool YANHUOIsSubmitBill(string DbName, string BillNumberID, string Billtype)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Billtype", SqlDbType.NVarChar,50)};
            parameters[0].Value = BillNumberID;
            parameters[1].Value = Billtype;
            StringBuilder strSql = new StringBuilder();
            // True when the inspection bill exists with that type and no BillCheck row has a
            // Vchcode equal to its OrderCode.
            strSql.Append("select count(1) from Belrator_BillIndex a where a.BillNumberID=@BillNumberID and a.BillTypeID=@Billtype");
            strSql.Append(" and not exists (select 1 from BillCheck c where c.Vchcode=a.OrderCode)");
            return Count(DbName, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 提交单据: the phone bill of type Billtype becomes a draft accounting bill once; returns its Vchcode, 0 when
        /// there is no such bill or it was submitted before
        /// </summary>
        private int Submit(string DbName, string BillNumberID, string Billtype, string image, string stypeid, string etypeid, string oldvchcode, string yanshouid)
        {
            string[] names = { "@BillNumberID", "@Billtype", "@BillImage", "@STypeID", "@ETypeID", "@OldVchcode", "@CheckID" };
            string[] values = { BillNumberID, Billtype, image, stypeid, etypeid, oldvchcode, yanshouid };
            SqlParameter[] parameters = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // @BillImage is sized -1, that is nvarchar(max), so long image text is not cut at
                // 50 characters like the other values.
                parameters[i] = new SqlParameter(names[i], SqlDbType.NVarChar, i == 2 ? -1 : 50);
                parameters[i].Value = values[i];
            }
            StringBuilder strSql = new StringBuilder();
            // The guard counts the phone bill only while no sfVchOrderG row names it, so a second
            // submit of the same bill returns 0 and copies nothing; all seven parameters are
            // passed even though this query uses two.
            strSql.Append("select count(1) from Belrator_BillIndex a where a.BillNumberID=@BillNumberID and a.BillTypeID=@Billtype");
            strSql.Append(" and not exists (select 1 from sfVchOrderG g where g.BillNumberID=a.BillNumberID)");
            if (Count(DbName, strSql.ToString(), parameters) == 0)
            {
                return 0;
            }
            strSql = new StringBuilder();
            strSql.Append("declare @Vchcode int;");
            strSql.Append("insert into BillIndex(VchType,Date_,Number,BTypeID_,ETypeID_,KTypeID_,KTypeID2_,DTypeID_,STypeID_,Qty,Total,Summary,BillImage,OldVchcode,CheckID)");
            // Header fields come from the phone bill. BillDate text is converted with style 120
            // (yyyy-mm-dd hh:mi:ss), and @ETypeID and @STypeID, when NULL, give way to the phone
            // bill's own values.
            strSql.Append(" select convert(int,@Billtype),convert(datetime,BillDate,120),BillCode,BTypeID_,isnull(@ETypeID,ETypeID_),KTypeID_,KTypeID2_,DTypeID_,isnull(@STypeID,Stypeid),");
            strSql.Append("convert(decimal(18,4),sumQty),convert(decimal(18,4),sumTotal),Comment,@BillImage,convert(int,@OldVchcode),convert(int,@CheckID)");
            strSql.Append(" from Belrator_BillIndex where BillNumberID=@BillNumberID;");
            // @Vchcode holds the identity from the BillIndex insert and keys the detail lines, the
            // sfVchOrderG link and the returned value.
            strSql.Append("select @Vchcode=@@IDENTITY;");
            strSql.Append("insert into BillDetail(Vchcode,PTypeID_,KTypeID_,Qty,Price,Total,Comment)");
            // Each phone line becomes a detail line in Num order; a line without its own KTypeID_
            // takes the header's.
            strSql.Append(" select @Vchcode,l.PTypeID_,isnull(l.KTypeID_,a.KTypeID_),convert(decimal(18,4),l.PDAQty),convert(decimal(18,4),l.PDAPrice),convert(decimal(18,4),l.DistTotal),l.Comment");
            strSql.Append(" from Belrator_BillIndex_List l inner join Belrator_BillIndex a on a.BillNumberID=l.BillNumberID where l.BillNumberID=@BillNumberID order by l.Num;");
            // The link row is what the guard above, and GetDaata, fzGetDaata, IsAuditingBill and
            // GerVchcodeById, look up; the following update sets the phone bill's State to '1'.
            strSql.Append("insert into sfVchOrderG(Vchcode,BillNumberID) values (@Vchcode,@BillNumberID);");
            strSql.Append("update Belrator_BillIndex set State='1' where BillNumberID=@BillNumberID;");
            strSql.Append("select @Vchcode");
            return System.Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 过账: posts the draft bill Vchcode when it meets condition (on BillIndex); returns its lines with the new
        /// stock, no rows when nothing was posted
        /// </summary>
        private DataTable Move(string DbName, string Vchcode, string condition)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Vchcode", SqlDbType.Int,4)};
            int code;
            // Text that is not an integer, including "" from a failed lookup, binds NULL;
            // Vchcode=NULL matches no row, so nothing posts and an empty table comes back.
            parameters[0].Value = int.TryParse(Vchcode, out code) ? (object)code : System.DBNull.Value;
            // condition is appended as SQL on BillIndex. Requiring Draft=1 makes posting happen
            // once: a second call finds Draft=0, updates nothing and leaves stock alone.
            bool posted = ManyDbUtil.FastSql(DbName, "update BillIndex set Draft=0 where Vchcode=@Vchcode and Draft=1 and " + condition, parameters) > 0;
            StringBuilder strSql = new StringBuilder();
            if (posted)
            {
                // Sums Qty times the bill type's StockMode over this bill's lines for the Stock_HH
                // row's warehouse and product; lines of 5 and 3 for one pair with StockMode -1
                // give -8.
                string moved = "(select sum(d.Qty*t.StockMode) from BillDetail d inner join BillIndex b on b.Vchcode=d.Vchcode inner join VchTypes t on t.VchType=b.VchType"
                    + " where d.Vchcode=@Vchcode and d.KTypeID_=Stock_HH.KTypeID_ and d.PTypeID_=Stock_HH.PTypeID_)";
                // Pairs the bill does not touch give NULL and are skipped. This update runs before
                // the insert, so the rows the insert creates are not added to a second time.
                strSql.Append("update Stock_HH set Qty=Qty+" + moved + " where " + moved + " is not null;");
                // Pairs with no Stock_HH row yet get one, holding the bill's grouped total as the
                // starting Qty.
                strSql.Append("insert into Stock_HH(KTypeID_,PTypeID_,Qty) select d.KTypeID_,d.PTypeID_,sum(d.Qty*t.StockMode)");
                strSql.Append(" from BillDetail d inner join BillIndex b on b.Vchcode=d.Vchcode inner join VchTypes t on t.VchType=b.VchType");
                strSql.Append(" where d.Vchcode=@Vchcode and not exists (select 1 from Stock_HH s where s.KTypeID_=d.KTypeID_ and s.PTypeID_=d.PTypeID_)");
                strSql.Append(" group by d.KTypeID_,d.PTypeID_;");
            }
            strSql.Append("select d.Vchcode,d.PTypeID_,d.KTypeID_,d.Qty,s.Qty as StockQty from BillDetail d");
            strSql.Append(" left join Stock_HH s on s.KTypeID_=d.KTypeID_ and s.PTypeID_=d.PTypeID_");
            // When nothing was posted, 1=0 keeps the same columns with no rows, which callers read
            // as failure.
            strSql.Append(" where d.Vchcode=@Vchcode" + (posted ? "" : " and 1=0"));
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 单据提交( 退货单 验货单 盘点单 更新库存单)
        /// </summary>
        public bool IsSubmitBill(string DbName, string BillNumberID, string Billtype, string editionname, string imageimage)
        {
            // Submits without posting; true when a new Vchcode was made.
            return Submit(DbName, BillNumberID, Billtype, imageimage, null, null, null, null) > 0;
        }

        /// <summary>
        /// 退货单过账: submits the return bill against oldvchcode and its acceptance yanshouid, and posts it
        /// </summary>
        public bool FZPosting(string DbName, string stypeid, string oldvchcode, string yanshouid, string etypeid, string editionname, string billnumberid)
        {
            // The bill type comes from the phone bill. When the bill is missing this gives "", the
            // guard in Submit finds no bill, and the result is false.
            string Billtype = GetValue(DbName, "select top 1 BillTypeID from Belrator_BillIndex where BillNumberID=@id", billnumberid);
            int Vchcode = Submit(DbName, billnumberid, Billtype, null, stypeid, etypeid, oldvchcode, yanshouid);
            // True only when the submit made a Vchcode and Move posted it and returned at least
            // one line; the condition 1=1 leaves only the Draft=1 test.
            return Vchcode > 0 && Move(DbName, Vchcode.ToString(), "1=1").Rows.Count > 0;
        }

        /// <summary>
        /// 下货单过账: a delivery bill posts once it is accepted (BillCheck)
        /// </summary>
        public DataTable HHPosting(string DbName, string vchcode, string editionname)
        {
            // BillIndex.Vchcode ties the BillCheck test to the row being updated.
            return Move(DbName, vchcode, "exists (select 1 from BillCheck c where c.Vchcode=BillIndex.Vchcode)");
        }

        /// <summary>
        /// 订单过账: a bill posts once it is audited
        /// </summary>
        public DataTable Posting(string DbName, string vchcode)
        {
            return Move(DbName, vchcode, "Checked=1");
        }

        /// <summary>
        /// NET订单过账, by its phone bill number
        /// </summary>
        public DataTable FZNETPosting(string DbName, string BILLNUMBERID)
        {
            // An unknown bill number yields "", which Move binds as NULL, so an empty table comes
            // back.
            return Posting(DbName, GerVchcodeById(DbName, BILLNUMBERID));
        }

        private static string GetValue(string DbName, string sql, string id)
        {
            DataTable dt = ManyDbUtil.GetResultBySql(DbName, sql, Parameter("@id", id)).Tables[0];
            // Returns the first cell as text, or "" when the query returns no row.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 是否区域存在货号(库存单): the storage location klocationid in warehouse stockid
        /// </summary>
        public bool GetCargoCheckDaata(string DbName, string stockid, string klocationid)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@stockid", SqlDbType.NVarChar,50),
                    new SqlParameter("@klocationid", SqlDbType.NVarChar,50)};
            parameters[0].Value = stockid;
            parameters[1].Value = klocationid;
            return Count(DbName, "select count(1) from Cargo where KTypeID_=@stockid and CargoID=@klocationid", parameters) > 0;
        }

        /// <summary>
        /// 获取数据是否已经成功导入
        /// </summary>
        public bool GetDaata(string DbName, string DbNameid)
        {
            return Count(DbName, "select count(1) from sfVchOrderG where BillNumberID=@id", Parameter("@id", DbNameid)) > 0;
        }

        /// <summary>
        /// 获取退货单是否已经成功导入
        /// </summary>
        public bool fzGetDaata(string DbName, string DbNameid)
        {
            // Like GetDaata, but also requires the linked BillIndex row to have an OldVchcode; in
            // this class only FZPosting hands one to Submit.
            return Count(DbName, "select count(1) from sfVchOrderG g inner join BillIndex b on b.Vchcode=g.Vchcode where g.BillNumberID=@id and b.OldVchcode is not null",
                Parameter("@id", DbNameid)) > 0;
        }

        /// <summary>
        /// 根据单据编号，业务类型，判断是否已经审核
        /// </summary>
        public bool IsAuditingBill(string DbName, string OperatorETypeID, string BillIndexType, string showReasonMx)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@VchType", SqlDbType.NVarChar,50)};
            // The first argument is matched against BillNumberID and the second against VchType;
            // true when the linked accounting bill has Checked=1.
            parameters[0].Value = OperatorETypeID;
            parameters[1].Value = BillIndexType;
            return Count(DbName, "select count(1) from sfVchOrderG g inner join BillIndex b on b.Vchcode=g.Vchcode where g.BillNumberID=@BillNumberID and b.VchType=@VchType and b.Checked=1",
                parameters) > 0;
        }

        /// <summary>
        /// 通过billnumberid获取sfVchOrderG中的vchcode
        /// </summary>
        public string GerVchcodeById(string DbName, string billnumberid)
        {
            // Returns the Vchcode linked to the phone bill, or "" when the bill has not been
            // submitted.
            return GetValue(DbName, "select top 1 Vchcode from sfVchOrderG where BillNumberID=@id", billnumberid);
        }
    }
}
