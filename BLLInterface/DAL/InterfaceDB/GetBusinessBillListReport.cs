/*
 * Runs the purchase reports and the bill-line and attachment lookups as parameterised SQL through
 * ManyDbUtil. The three purchase reports share the joins and conditions of PurchaseFrom and get
 * their eleven parameters from Parameters, which fixes the bill type to Purchase. The goods and
 * supplier totals are paged only when j is 0. The bill lines and the purchase detail always return
 * one page of sv_method.PageSize rows, starting at row CountNub, through the Page clause.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetBusinessBillListReport (单据明细, 采购统计)
    /// </summary>
    public class GetBusinessBillListReport
    {
        /// <summary>
        /// 采购单 (单据类型)
        /// </summary>
        private const int Purchase = 13;

        private const string PurchaseFrom = " from BillIndex b inner join BillDetail d on d.Vchcode=b.Vchcode left join PType p on p.PTypeID_=d.PTypeID_ left join BType c on c.BTypeID_=b.BTypeID_"
            + " left join EType e on e.ETypeID_=b.ETypeID_ left join SType s on s.STypeID_=b.STypeID_ left join VchTypes t on t.VchType=b.VchType"
            + " where b.VchType=@VchType and b.Draft=0 and b.Date_>=convert(datetime,@BeginDate,120) and b.Date_<dateadd(day,1,convert(datetime,@EndDate,120))"
            + " and isnull(b.STypeID_,'') like @STypeID_+'%' and isnull(d.PTypeID_,'') like @PTypeID_+'%' and isnull(b.BTypeID_,'') like @BTypeID_+'%'"
            + " and isnull(b.ETypeID_,'') like @ETypeID_+'%' and isnull(isnull(d.KTypeID_,b.KTypeID_),'') like @KTypeID_+'%' and isnull(b.DTypeID_,'') like @DTypeID_+'%'";

        private const string Page = " offset @CountNub rows fetch next @PageSize rows only";

        public GetBusinessBillListReport()
        { }

        private static SqlParameter[] Parameters(string BeginDate, string EndDate, string STypeID_, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string DTypeID_, string CountNub)
        {
            int start;
            // A CountNub that is not a number gives 0, which is the first page.
            int.TryParse(CountNub, out start);
            SqlParameter[] parameters = {
                    new SqlParameter("@VchType", SqlDbType.Int,4),
                    new SqlParameter("@BeginDate", SqlDbType.NVarChar,30),
                    new SqlParameter("@EndDate", SqlDbType.NVarChar,30),
                    new SqlParameter("@STypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@PTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@BTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@ETypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@KTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@DTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@CountNub", SqlDbType.Int,4),
                    new SqlParameter("@PageSize", SqlDbType.Int,4)};
            // The bill type is always Purchase, whatever the caller passes.
            parameters[0].Value = Purchase;
            parameters[1].Value = BeginDate;
            parameters[2].Value = EndDate;
            // Null filters become '' so that the prefix match in PurchaseFrom lets every row
            // through.
            parameters[3].Value = STypeID_ ?? "";
            parameters[4].Value = PTypeID_ ?? "";
            parameters[5].Value = BTypeID_ ?? "";
            parameters[6].Value = ETypeID_ ?? "";
            parameters[7].Value = KTypeID_ ?? "";
            parameters[8].Value = DTypeID_ ?? "";
            parameters[9].Value = start;
            // The page size is the shared sv_method.PageSize, not a value from the caller.
            parameters[10].Value = Maticsoft.Common.sv_method.PageSize;
            return parameters;
        }

        /// <summary>
        /// 单据明细: the lines of the bill BillNumberID, one page from row CountNub
        /// </summary>
        public DataSet GetList(string EditionName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID, string CountNub, string DbName)
        {
            int start;
            int.TryParse(CountNub, out start);
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@CountNub", SqlDbType.Int,4),
                    new SqlParameter("@PageSize", SqlDbType.Int,4)};
            // Bill lines are found by Vchcode, so BillNumberID must hold the bill's Vchcode. With
            // CountNub "20", the page is rows 21 to 20 plus PageSize.
            parameters[0].Value = BillNumberID;
            parameters[1].Value = start;
            parameters[2].Value = Maticsoft.Common.sv_method.PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select d.Vchcode as BillNumberID,d.PTypeID_ as PTypeId,p.UserCode as PTypeCode,p.FullName as PTypeName,p.Standard as PStandard,p.Type as PType,p.Unit,p.BarCode,");
            strSql.Append("d.Qty as UnitQty,d.Price,d.Total,d.KTypeID_,k.UserCode as KTypeCode,k.FullName as KTypeName,d.Comment");
            strSql.Append(" from BillDetail d left join PType p on p.PTypeID_=d.PTypeID_ left join KType k on k.KTypeID_=d.KTypeID_");
            // Ordering by product and then comment keeps the pages from shifting between calls,
            // though lines equal in both columns may still swap places.
            strSql.Append(" where d.Vchcode=@BillNumberID order by d.PTypeID_,d.Comment" + Page);
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 采购商品统计: per product; j=0 gives one page from row CountNub, else all rows
        /// </summary>
        public DataSet GetProcurementGoodsStat(string EditionName, string DbName, string StartDate, string EndDate, string PTypeId, string BTypeId, string ETypeId, string KTypeId, string stypeId, string STypeID_, int j, string CountNub, string UserId)
        {
            StringBuilder strSql = new StringBuilder();
            // Multiplying by 1.0 stops integer division from cutting the price when Total and Qty
            // are integers; a product whose quantities sum to 0 gets a price of 0.
            strSql.Append("select d.PTypeID_,p.ParID_,p.FullName as PTypeName,p.Sonnum,p.UserCode,sum(d.Qty) as Qty,case when sum(d.Qty)=0 then 0 else sum(d.Total)*1.0/sum(d.Qty) end as Price,sum(d.Total) as Total,");
            strSql.Append("p.Unit,p.Standard as PStandard,p.Type as PType" + PurchaseFrom);
            // Any j other than 0 returns every group without paging.
            strSql.Append(" group by d.PTypeID_,p.ParID_,p.FullName,p.Sonnum,p.UserCode,p.Unit,p.Standard,p.Type order by d.PTypeID_" + (j == 0 ? Page : ""));
            // No department filter is passed (null becomes ''), and the store filter comes from
            // stypeId.
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), Parameters(StartDate, EndDate, stypeId, PTypeId, BTypeId, ETypeId, KTypeId, null, CountNub));
        }

        /// <summary>
        /// 采购供应商统计: per supplier; j=0 gives one page from row CountNub, else all rows
        /// </summary>
        public DataSet GetProcurementSupplierStat(string EditionName, string DbName, string stypeId, string StartDate, string EndDate, string KTypeId, string PTypeId, string ETypeId, string BTypeId, string DTypeId, int j, string CountNub, string UserId)
        {
            StringBuilder strSql = new StringBuilder();
            // Groups by supplier; the supplier's name comes out in the column PTypeName.
            strSql.Append("select b.BTypeID_,c.ParID_,c.FullName as PTypeName,c.Sonnum,c.UserCode,sum(d.Qty) as Qty,case when sum(d.Qty)=0 then 0 else sum(d.Total)*1.0/sum(d.Qty) end as Price,sum(d.Total) as Total" + PurchaseFrom);
            strSql.Append(" group by b.BTypeID_,c.ParID_,c.FullName,c.Sonnum,c.UserCode order by b.BTypeID_" + (j == 0 ? Page : ""));
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), Parameters(StartDate, EndDate, stypeId, PTypeId, BTypeId, ETypeId, KTypeId, DTypeId, CountNub));
        }

        /// <summary>
        /// 采购明细: the purchase lines, by date, one page from row CountNub
        /// </summary>
        public DataSet GetProcurementDetailStat(string EditionName, string DbName, string sortid, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId)
        {
            StringBuilder strSql = new StringBuilder();
            // Style 120 cut to 10 characters gives the date as yyyy-mm-dd.
            strSql.Append("select b.Number as BillCode,t.VchName as BillName,convert(varchar(10),b.Date_,120) as BillDate,b.ETypeID_ as EtypeID,e.UserCode as EUserCode,e.FullName as EFullname,c.Area,");
            strSql.Append("b.STypeID_ as STtypeId,s.UserCode as STUserCode,s.FullName as STFullName,b.BTypeID_,c.UserCode as BuserCode,c.FullName as BTypeName,");
            strSql.Append("d.PTypeID_,p.UserCode as PTypeCode,p.Standard as PStandard,p.Type as PType,p.FullName as PTypeName,p.Unit,d.Qty,d.Price,d.Total" + PurchaseFrom);
            // Ordering by date, then bill, then product keeps the lines of one bill together
            // across pages.
            strSql.Append(" order by b.Date_,b.Vchcode,d.PTypeID_" + Page);
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), Parameters(BeginDate, EndDate, stypeid_, PTypeID_, BTypeID_, ETypeID, KTypeID_, null, CountNub));
        }

        /// <summary>
        /// 单据附件: the images the phone uploaded for the bill, with who uploaded them and when
        /// </summary>
        public DataSet GetBillLookFujin(string EditionName, string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            // len(l.ImgIn) counts the characters of the stored image text, not the bytes of the
            // image.
            strSql.Append("select l.Detailrowid as FileName,len(l.ImgIn) as Size,u.ETypeID as Uploadid,e.FullName as Uploadfullname,");
            strSql.Append("convert(varchar(19),u.BillDate,120) as Uploaddate,l.Comment,l.ImgIn as Data from UploadImage_list l ");
            // UploadImage is left joined, so an image row without a header row is still listed,
            // with a null uploader and date.
            strSql.Append("left join UploadImage u on u.BillID=l.BillID left join EType e on e.ETypeID_=u.ETypeID where l.BillID=@BillID order by l.Num");
            SqlParameter[] parameters = {
                    new SqlParameter("@BillID", SqlDbType.NVarChar,50)};
            parameters[0].Value = BillNumberID;
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters);
        }
    }
}
