/*
 * Four sales-detail entry points differ only in the bill types and in whether colour and size are
 * split out, and all of them build one grouped query in Detail. Two more methods read requisition
 * headers and their lines. Each query is assembled in a StringBuilder beside a parameter list that
 * the ReportSql helpers receive together with the text. Start then turns CountNub into the first
 * row of the page, and Run executes the query through sv_method.ExecuteSql.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Maticsoft.Common;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetSaleDetailReport. 销售明细 from the posted accounting bills (BillIndex, BillDetail), a return
    /// counted negative by its type's StockMode (VchTypes); 要货单 (VchType 230) and their lines. CountNub is the
    /// first row of the page (PageSize rows).
    /// </summary>
    public class GetSaleDetailReport
    {
        /// <summary>
        /// 要货单 (门店订货单)
        /// </summary>
        private const int Requisition = 230;

        public GetSaleDetailReport()
        { }

        /// <summary>
        /// 获得销售明细
        /// </summary>
        public DataSet GetList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum, string BNum, string ENum, string DbName)
        {
            return Detail(ReportSql.Wholesale, false, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, CountNub, PNum, BNum, ENum, DbName);
        }

        /// <summary>
        /// 获得销售明细_零售
        /// </summary>
        public DataSet GetlxList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum, string BNum, string DbName)
        {
            // The retail list passes null for ENum, having no such argument of its own.
            return Detail(ReportSql.Retail, false, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, CountNub, PNum, BNum, null, DbName);
        }

        /// <summary>
        /// 获得销售明细_服装
        /// </summary>
        public DataSet GetFZList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum, string BNum, string ENum, string DbName)
        {
            return Detail(ReportSql.Wholesale, true, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, CountNub, PNum, BNum, ENum, DbName);
        }

        /// <summary>
        /// 获得销售明细零售_服装
        /// </summary>
        public DataSet GetFZlxList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum, string BNum, string ENum, string DbName)
        {
            return Detail(ReportSql.Retail, true, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, CountNub, PNum, BNum, ENum, DbName);
        }

        /// <summary>
        /// one row a bill and product (服装: and colour and size) of the bill types VchTypes
        /// </summary>
        private DataSet Detail(string VchTypes, bool apparel, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string PNum, string BNum, string ENum, string DbName)
        {
            // The group list holds every plain column the select shows, plus b.Vchcode and
            // b.Date_, which the itemorder clause names. A column added to the select must be
            // added here too, in both the plain and the 服装 form.
            string group = "b.Vchcode,b.Number,t.VchName,b.Date_,b.ETypeID_,e.UserCode,e.FullName,bt.Area,b.STypeID_,s.UserCode,s.FullName,b.BTypeID_,bt.UserCode,bt.FullName,d.PTypeID_,p.UserCode,p.FullName,p.Standard,p.Type,p.Unit"
                + (apparel ? ",d.ColorID,c.ColorName,d.SizeID,z.SizeName" : "");
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.Number as BillCode,t.VchName as BillName,b.ETypeID_ as EtypeID,e.UserCode as EUserCode,e.FullName as EFullname,bt.Area,");
            strSql.Append("b.STypeID_ as STtypeId,s.UserCode as STUserCode,s.FullName as STFullName,");
            // In the apparel form colour and size are selected and grouped, so one product on a
            // bill yields a row for each colour and size pair.
            strSql.Append(apparel ? "d.ColorID,c.ColorName,d.SizeID,z.SizeName," : "");
            strSql.Append("convert(varchar(10),b.Date_,120) as BillDate,b.BTypeID_,bt.UserCode as BuserCode,bt.FullName as BTypeName,");
            strSql.Append("d.PTypeID_,p.UserCode as PTypeCode,p.Standard as PStandard,p.Type as PType,p.FullName as PTypeName,p.Unit,");
            // StockMode is negated, so a line of 5 on a type with StockMode -1 gives Qty 5 and on
            // a type with StockMode 1 gives -5. Price comes from the unsigned sums and is 0 when
            // the quantity sums to 0.
            strSql.Append("sum(d.Qty*-t.StockMode) as Qty,case when sum(d.Qty)=0 then 0 else sum(d.Total)/sum(d.Qty) end as Price,sum(d.Total*-t.StockMode) as Total");
            strSql.Append(" from BillIndex b inner join VchTypes t on t.VchType=b.VchType inner join BillDetail d on d.Vchcode=b.Vchcode");
            strSql.Append(" left join EType e on e.ETypeID_=b.ETypeID_ left join SType s on s.STypeID_=b.STypeID_ left join BType bt on bt.BTypeID_=b.BTypeID_");
            strSql.Append(" left join PType p on p.PTypeID_=d.PTypeID_ left join Color c on c.ColorID=d.ColorID left join Size z on z.SizeId=d.SizeID");
            // VchTypes is written into the text as it comes from ReportSql, not passed as a
            // parameter.
            strSql.Append(" where b.Draft=0 and b.VchType in (" + VchTypes + ")");
            List<SqlParameter> parameters = new List<SqlParameter>();
            // The helpers get the builder and the shared list and are all called before group by
            // is appended, since the clauses they add belong to the where part.
            ReportSql.Dates(strSql, parameters, "b.Date_", "@Date", BeginDate, EndDate);
            ReportSql.Equal(strSql, parameters, "b.STypeID_", "@STypeID_", stypeid_);
            ReportSql.Equal(strSql, parameters, "d.KTypeID_", "@KTypeID_", KTypeID_);
            ReportSql.Equal(strSql, parameters, "d.PTypeID_", "@PTypeID_", PTypeID_);
            ReportSql.Equal(strSql, parameters, "b.ETypeID_", "@ETypeID_", ETypeID);
            ReportSql.Equal(strSql, parameters, "b.BTypeID_", "@BTypeID_", BTypeID_);
            ReportSql.Prefix(strSql, parameters, "d.PTypeID_", "@PNum", PNum);
            ReportSql.Prefix(strSql, parameters, "b.BTypeID_", "@BNum", BNum);
            ReportSql.Prefix(strSql, parameters, "b.ETypeID_", "@ENum", ENum);
            strSql.Append(" group by " + group);
            // The key after initemtotal follows the grouping, either the product alone or product,
            // colour and size; Start(CountNub) fills the first number after limit.
            strSql.AppendFormat(" initemtotal by {0} itemorder by b.Date_ desc,b.Vchcode limit {1},pagesize", apparel ? "d.PTypeID_,d.ColorID,d.SizeID" : "d.PTypeID_", Start(CountNub));
            return Run(DbName, strSql, parameters);
        }

        /// <summary>
        /// 要货单跟踪: the requisition headers, by bill date or save date, state (审核 Checked) and the rest
        /// </summary>
        public DataSet GetFZFZGetBillCourse(string EditionName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string CountNub, string LoginID, string StypeID_, string DbName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.Vchcode as BillNumberId,convert(varchar(10),b.Date_,120) as BillDate,b.Number as BillCode,b.VchType as BillTypeID,t.VchName as BillTypeName,");
            strSql.Append("b.InputNo1 as InputNO1,e1.FullName as InputName1,b.InputNo2 as InputNO2,e2.FullName as InputName2,b.InputNo3 as InputNO3,e3.FullName as InputName3,");
            strSql.Append("b.InputNo4 as InputNO4,e4.FullName as InputName4,b.KTypeID_ as KtypeID,k.FullName as KFullname,b.InputNo as InputNO,e.FullName as InputName,");
            strSql.Append("b.KTypeID2_ as KtypeID2,k2.FullName as KFullname2,b.Qty,b.Total,b.Summary,b.STypeID_,s.FullName as STypeName,b.SaveDate");
            strSql.Append(" from BillIndex b inner join VchTypes t on t.VchType=b.VchType left join KType k on k.KTypeID_=b.KTypeID_ left join KType k2 on k2.KTypeID_=b.KTypeID2_");
            strSql.Append(" left join EType e on e.ETypeID_=b.InputNo left join EType e1 on e1.ETypeID_=b.InputNo1 left join EType e2 on e2.ETypeID_=b.InputNo2");
            strSql.Append(" left join EType e3 on e3.ETypeID_=b.InputNo3 left join EType e4 on e4.ETypeID_=b.InputNo4 left join SType s on s.STypeID_=b.STypeID_");
            // Requisition is an int constant, so the type goes into the text rather than into a
            // parameter.
            strSql.Append(" where b.VchType=" + Requisition);
            List<SqlParameter> parameters = new List<SqlParameter>();
            ReportSql.Dates(strSql, parameters, "b.Date_", "@Date", BeginDate, EndDate);
            // Bill date and save date are filtered separately under their own parameter prefixes,
            // so both ranges can apply at once.
            ReportSql.Dates(strSql, parameters, "b.SaveDate", "@SaveDate", SaveBeginDate, SaveEnddate);
            ReportSql.Equal(strSql, parameters, "b.Checked", "@State", State);
            ReportSql.Equal(strSql, parameters, "b.ETypeID_", "@ETypeID_", EtypeID_);
            ReportSql.Prefix(strSql, parameters, "b.Number", "@BillCode", BillCode);
            ReportSql.Equal(strSql, parameters, "b.KTypeID_", "@KTypeID_", KtypeID_);
            ReportSql.Equal(strSql, parameters, "b.KTypeID2_", "@KTypeID2_", KtypeID2_);
            ReportSql.Equal(strSql, parameters, "b.STypeID_", "@STypeID_", StypeID_);
            if (!string.IsNullOrEmpty(PtypeID_))
            {
                // Exists keeps one header row per bill however many of its lines carry the
                // product, where a join would repeat the header for each such line.
                strSql.Append(" and exists (select 1 from BillDetail d where d.Vchcode=b.Vchcode and d.PTypeID_=@PTypeID_)");
                parameters.Add(new SqlParameter("@PTypeID_", SqlDbType.NVarChar, 50) { Value = PtypeID_ });
            }
            strSql.AppendFormat(" initemtotal by b.Vchcode itemorder by b.Date_ desc limit {0},pagesize", Start(CountNub));
            return Run(DbName, strSql, parameters);
        }

        /// <summary>
        /// 要货单明细: the lines of the bill Vchcode in their order
        /// </summary>
        public DataSet GetFZFZGetBillCourseDetail(string EditionName, string Vchcode, string CountNub, string DbName)
        {
            int vchcode;
            // A Vchcode that is not an integer becomes 0, and the query then looks for the lines
            // of bill 0.
            List<SqlParameter> parameters = new List<SqlParameter> { new SqlParameter("@Vchcode", SqlDbType.Int) { Value = int.TryParse(Vchcode, out vchcode) ? vchcode : 0 } };
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select d.DlyOrder,d.Vchcode,d.PTypeID_ as PtypeID_,p.UserCode as PUserCode,p.FullName as Pfullname,d.ColorID as ColorId,c.ColorName as colorname,");
            strSql.Append("d.SizeID,z.SizeName as sizename,d.Qty,d.Price,d.RetailPrice,d.Qty*d.RetailPrice as RetailTotal,d.Total,d.Comment");
            strSql.Append(" from BillDetail d left join PType p on p.PTypeID_=d.PTypeID_ left join Color c on c.ColorID=d.ColorID left join Size z on z.SizeId=d.SizeID");
            strSql.AppendFormat(" where d.Vchcode=@Vchcode initemtotal by d.DlyOrder itemorder by d.DlyOrder limit {0},pagesize", Start(CountNub));
            return Run(DbName, strSql, parameters);
        }

        /// <summary>
        /// CountNub "40" gives 40; "-5", "abc", "" or null give 0.
        /// </summary>
        private static int Start(string CountNub)
        {
            int start;
            return int.TryParse(CountNub, out start) && start > 0 ? start : 0;
        }

        /// <summary>
        /// The as cast yields null when ExecuteSql's result is not a DataSet, so callers get null
        /// rather than an exception.
        /// </summary>
        private static DataSet Run(string DbName, StringBuilder strSql, List<SqlParameter> parameters)
        {
            sv_method om = new sv_method("", "", new string[] { "0" });
            return om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, parameters.ToArray()) as DataSet;
        }
    }
}
