/*
 * Runs stock, account and sales report queries through one data-access object, keeps only a window
 * of rows from the first table of each returned DataSet, and turns those rows into lists of the
 * nested row classes. Paged queries go through Page, which reads j as a page number and CountNub
 * as the page size. Offset queries go through From, which reads CountNub as the count of rows the
 * caller already holds and takes the next PageSize rows. The two summary queries skip windowing
 * and convert every row. GetXuyifang and GetWeifang return the windowed DataTable without
 * converting it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using Model;
using Newtonsoft.Json;

namespace BLL.Interface
{
    /// <summary>
    /// GetStockReport  BLL层
    /// </summary>
    public class GetStockReport : BaseInterfaceBLL
    {
        /// <summary>
        /// Single data-access instance shared by every report method; each method passes its
        /// arguments to it unchanged, so the query also receives j and CountNub before this class
        /// windows the result.
        /// </summary>
        private readonly DBUtility.InterfaceDB.GetStockReport dal = new DBUtility.InterfaceDB.GetStockReport();

        /// <summary>
        /// 第 j 页 (j 小于1 为首页), CountNub 每页条数 (PageSize when not a positive number)
        /// </summary>
        private DataTable Page(DataSet ds, int j, string CountNub)
        {
            // Parsed page size; TryParse leaves it at 0 on null, empty or non-numeric input, and
            // that case falls back to PageSize below.
            int size;
            // Zero and negative sizes also fall back to the shared PageSize, so a page always has
            // a positive length.
            if (!int.TryParse(CountNub, out size) || size <= 0)
            {
                size = Maticsoft.Common.sv_method.PageSize;
            }
            // Any j below 1 becomes page 1, which keeps the start bound at zero or above.
            int page = j < 1 ? 1 : j;
            // Only Tables[0] is read, so the DataSet must hold at least one table. Example:
            // CountNub "20" and j 3 give bounds 40 and 60; CountNub "abc" and j 0 give bounds 0
            // and PageSize.
            return getTable(ds.Tables[0], (page - 1) * size, page * size);
        }

        /// <summary>
        /// 一页 (PageSize 行) after the CountNub rows the caller has
        /// </summary>
        private DataTable From(DataSet ds, string CountNub)
        {
            // Here CountNub is a row offset, not a page size.
            int start;
            // The TryParse result is ignored, so unparsable input leaves start at 0 and the first
            // PageSize rows are returned. A negative number is passed on as is.
            int.TryParse(CountNub, out start);
            // Example: with CountNub "40" and a PageSize of 10, getTable receives bounds 40 and
            // 50; the next call would send "50".
            return getTable(ds.Tables[0], start, start + Maticsoft.Common.sv_method.PageSize);
        }

        /// <summary>
        /// Json.NET writes a DataTable as an array of objects keyed by column name, and the second
        /// call maps those keys onto T's properties by name. Columns with no matching property are
        /// dropped, and properties with no column keep their defaults.
        /// </summary>
        private static List<T> ToList<T>(DataTable dt)
        {
            // Cell values are converted to the property types during deserialization, so a value
            // that cannot become an int, for example in Sonnum, makes the call throw.
            return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(dt));
        }

        #region 报表类部分
        /// <summary>
        /// Row shape for GetList and GetLinearList. Every field is a string except Sonnum, which is
        /// an int and must receive numeric data.
        /// </summary>
        public class StockReport
        {
            public string UserCode { get; set; }
            public string PTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public int Sonnum { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string PTypeName { get; set; }
            public string BarCode { get; set; }
            public string Unit { get; set; }
            public string Qty { get; set; }
            public string Unit1 { get; set; }
            public string Qty1 { get; set; }
            public string Price { get; set; }
            public string AveTotal { get; set; }
            public string RetailPrice { get; set; }
            public string Total { get; set; }
        }
        /// <summary>
        /// Row shape for GetStockDetailReport.
        /// </summary>
        public class StockDetailReport
        {
            public string BillNumberId { get; set; }
            public string BillDate { get; set; }
            public string BillTypeID { get; set; }
            public string BillType { get; set; }
            public string BillName { get; set; }
            public string Rqty { get; set; }
            public string Cqty { get; set; }
            public string CostPrice { get; set; }
            public string BillCode { get; set; }
            public string Comment { get; set; }
            public string Ptypeid { get; set; }
            public string PuserCode { get; set; }
            public string Pfullname { get; set; }
            public string Stypeid { get; set; }
            public string Susercode { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string Sfullname { get; set; }
            public string BeforeData { get; set; }
        }
        /// <summary>
        /// Row shape for GetStockCargoReport, with cargo, product and quantity columns.
        /// </summary>
        public class GetStockCargo
        {
            public string CargoID { get; set; }
            public string CargoName { get; set; }
            public string PTypeID_ { get; set; }
            public string PTypeCode { get; set; }
            public string PTypeName { get; set; }
            public string Standard { get; set; }
            public string Type { get; set; }
            public string Area { get; set; }
            public string PerMitNo { get; set; }
            public string Vendor { get; set; }
            public string Qty { get; set; }
            public string Unit { get; set; }
            public string UQty { get; set; }
        }
        /// <summary>
        /// Row shape for GetXNStockReport; it matches StockReport without BarCode, AveTotal and
        /// RetailPrice.
        /// </summary>
        public class GetXNStockReportt
        {
            public string UserCode { get; set; }
            public string PTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public int Sonnum { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string PTypeName { get; set; }
            public string Unit { get; set; }
            public string Qty { get; set; }
            public string Unit1 { get; set; }
            public string Qty1 { get; set; }
            public string Price { get; set; }
            public string Total { get; set; }
        }
        /// <summary>
        /// Row shape for GetXNStockAreaReport.
        /// </summary>
        public class GetXNStockAreaReportt
        {
            public string PTypeID_ { get; set; }
            public string PTypeName { get; set; }
            public string KTypeID_ { get; set; }
            public string KTypeName { get; set; }
            public string Unit { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string Qty { get; set; }
            public string Price { get; set; }
            public string Total { get; set; }
        }
        /// <summary>
        /// Row shape shared by GetStockAreaReport and GetDelarsList. Unlike StockReport, Sonnum is
        /// a string here, so any value the serializer can write converts.
        /// </summary>
        public class StockAreaReport
        {
            public string PTypeID_ { get; set; }
            public string PTypeName { get; set; }
            public string KTypeID_ { get; set; }
            public string KTypeName { get; set; }
            public string Unit { get; set; }
            public string Qty { get; set; }
            public string Price { get; set; }
            public string Total { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string ParID_ { get; set; }
            public string Sonnum { get; set; }
            public string BarCode { get; set; }

            public string ColorID { get; set; }
            public string ColorName { get; set; }
            public string SizeId { get; set; }
            public string SizeName { get; set; }
            public string AveTotal { get; set; }
            public string RetailPrice { get; set; }
        }
        /// <summary>
        /// Row shape for GetStockARTotalReport, whose rows are converted without windowing.
        /// </summary>
        public class GetStockARTotalReports
        {
            public string Qty { get; set; }
            public string Total { get; set; }
            public string AccountTotal { get; set; }
            public string ARTotal { get; set; }
            public string APTotal { get; set; }
        }
        /// <summary>
        /// Row shape for GetSaleTotalReport, also converted without windowing.
        /// </summary>
        public class GetSaleTotalReports
        {
            public string SaleCount { get; set; }
            public string SaleQty { get; set; }
            public string SaleTotal { get; set; }
            public string CollectionTotal { get; set; }
            public string PayTotal { get; set; }
            public string SaleProfit { get; set; }
        }
        /// <summary>
        /// Row shape shared by the four receivable and payable methods, both normal and reverse.
        /// </summary>
        public class BTypeDetailReport
        {
            public string BillNumberId { get; set; }
            public string BillDate { get; set; }
            public string STypeID { get; set; }
            public string UserCode { get; set; }
            public string FullName { get; set; }
            public string BillCode { get; set; }
            public string BillType { get; set; }
            public string BillName { get; set; }
            public string Comment { get; set; }
            public string BtypeId { get; set; }
            public string Addtotal { get; set; }
            public string Naddtotal { get; set; }
            public string Rectotal { get; set; }
            public string Nystotal { get; set; }
            public string BeforeData { get; set; }
            public string Rate { get; set; }
            public string RedWord { get; set; }
            public string Cfullname { get; set; }
            public string YPTotal { get; set; }
            public string YRTotal { get; set; }
        }

        /// <summary>
        /// Row shape shared by GetBTypeAPTotalReport and GetBTypeAPTotalLinerReport.
        /// </summary>
        public class BTypeAPTotalReport
        {
            public string BTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public string Sonnum { get; set; }
            public string BTypeName { get; set; }
            public string ARTotal { get; set; }
            public string APTotal { get; set; }
            public string YPTotal { get; set; }
            public string YRTotal { get; set; }
        }


        /// <summary>
        /// 库存明细表
        /// </summary>
        public List<StockDetailReport> GetStockDetailReport(string EditionName, string DbName, string SortID,
            string BeginDate, string EndDate,
            string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string CountNub, string UserId)
        {
            // Offset windowing: the same CountNub goes to the query and to From, where it is the
            // start row of the slice.
            return ToList<StockDetailReport>(From(dal.GetStockDetailReport(EditionName, DbName, SortID, BeginDate, EndDate, PTypeID_, BTypeID_, ETypeID_, KTypeID_, STypeID_, CountNub, UserId), CountNub));
        }
        /// <summary>
        /// 库存列表
        /// </summary>
        public List<StockReport> GetList(string EditionName, string DbName, string SortID,
            string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string CountNub)
        {
            // Page windowing: j and CountNub go to the query and to Page, which cuts page j with
            // CountNub rows per page.
            return ToList<StockReport>(Page(dal.GetList(EditionName, DbName, SortID, KTypeID_, PTypeID_, STypeID_, j, UserId, CountNub), j, CountNub));
        }
        /// <summary>
        /// 往来账余额统计
        /// </summary>
        public List<GetStockARTotalReports> GetStockARTotalReport(string EditionName, string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            // No windowing; every row of the first table is converted.
            return ToList<GetStockARTotalReports>(dal.GetStockARTotalReport(EditionName, DbName, stypeid, KTypeID_, Loginid).Tables[0]);
        }
        /// <summary>
        /// 销售统计信息（首页）
        /// </summary>
        public List<GetSaleTotalReports> GetSaleTotalReport(string EditionName, string DbName, string stypeid, string BeginDate, string EndDate)
        {
            // No windowing; every row of the first table is converted, as in the account balance
            // summary.
            return ToList<GetSaleTotalReports>(dal.GetSaleTotalReport(EditionName, DbName, stypeid, BeginDate, EndDate).Tables[0]);
        }
        /// <summary>
        /// 库存列表膨胀方式
        /// </summary>
        public List<StockReport> GetLinearList(string EditionName, string SortID, string KTypeID_,
             string PTypeID_, string STypeID_, int j, string CountNub, string UserId, string DbName)
        {
            // Same row shape and page windowing as GetList. The argument order differs, and DbName
            // comes last.
            return ToList<StockReport>(Page(dal.GetLinearList(EditionName, SortID, KTypeID_, PTypeID_, STypeID_, j, CountNub, UserId, DbName), j, CountNub));
        }
        /// <summary>
        /// 获取库位的返回信息
        /// </summary>
        public List<GetStockCargo> GetStockCargoReport(string EditionName, string DbName, string KTypeID_, string CountNub, string LoginID, string CargoID)
        {
            // Offset windowing through From; CargoID and LoginID reach the query only.
            return ToList<GetStockCargo>(From(dal.GetStockCargoReport(EditionName, DbName, KTypeID_, CountNub, LoginID, CargoID), CountNub));
        }
        /// <summary>
        /// 库存列表分颜色尺码（按数量）
        /// </summary>
        public List<StockAreaReport> GetStockAreaReport(string EditionName, string SortID, string KTypeID_,
            string PTypeID_, string STypeID_, string CountNub, string UserId, string DbName, string CargoID)
        {
            // Offset windowing; CargoID reaches the query only.
            return ToList<StockAreaReport>(From(dal.GetStockAreaReport(EditionName, SortID, KTypeID_, PTypeID_, STypeID_, CountNub, UserId, DbName, CargoID), CountNub));
        }
        /// <summary>
        /// Uses the same row shape and offset windowing as GetStockAreaReport, but passes LoginID
        /// where that method passes UserId and has no CargoID.
        /// </summary>
        public List<StockAreaReport> GetDelarsList(string EditionName, string SortID, string KTypeID_,
             string PTypeID_, string STypeID_, string CountNub, string LoginID, string DbName)
        {
            // The query result is windowed by From and then converted to StockAreaReport rows.
            return ToList<StockAreaReport>(From(dal.GetDelarsList(EditionName, SortID, KTypeID_, PTypeID_, STypeID_, CountNub, LoginID, DbName), CountNub));
        }
        /// <summary>
        /// 下年库存列表
        /// </summary>
        public List<GetXNStockReportt> GetXNStockReport(string EditionName, string DbName, string SortID,
            string STypeID_, string KTypeID_, string PTypeID_, int j, string CountNub, string UserId)
        {
            // Page windowing by j and CountNub, converted to the shorter row shape.
            return ToList<GetXNStockReportt>(Page(dal.GetXNStockReport(EditionName, DbName, SortID, STypeID_, KTypeID_, PTypeID_, j, CountNub, UserId), j, CountNub));
        }
        /// <summary>
        /// 下年库存列表
        /// </summary>
        public List<GetXNStockAreaReportt> GetXNStockAreaReport(string EditionName, string SortID,
            string STypeID_, string KTypeID_, string PTypeID_, string CountNub, string LoginID, string DbName)
        {
            // Offset windowing; DbName is the last argument here but second in GetXNStockReport.
            return ToList<GetXNStockAreaReportt>(From(dal.GetXNStockAreaReport(EditionName, SortID, STypeID_, KTypeID_, PTypeID_, CountNub, LoginID, DbName), CountNub));
        }
        /// <summary>
        /// 下年序贴
        /// </summary>
        public DataTable GetXuyifang(string EditionName, string ename, string edate, string CountNub, string DbName)
        {
            // Returns the windowed DataTable itself, so callers receive the columns exactly as the
            // query produced them.
            return From(dal.GetXuyifang(EditionName, ename, edate, CountNub, DbName), CountNub);
        }
        /// <summary>
        /// 下年未贴
        /// </summary>
        public DataTable GetWeifang(string EditionName, string ename, string edate, string CountNub, string DbName)
        {
            // Same windowing and untyped result as GetXuyifang.
            return From(dal.GetWeifang(EditionName, ename, edate, CountNub, DbName), CountNub);
        }
        /// <summary>
        /// 往来账目统计表
        /// </summary>
        public List<BTypeAPTotalReport> GetBTypeAPTotalReport(string EditionName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum, string DbName)
        {
            // BNum reaches the query only; windowing uses j and CountNub as in the other paged
            // reports.
            return ToList<BTypeAPTotalReport>(Page(dal.GetBTypeAPTotalReport(EditionName, STypeID_, BTypeID_, j, CountNub, UserId, BNum, DbName), j, CountNub));
        }
        /// <summary>
        /// 往来账目统计表 膨胀方式
        /// </summary>
        public List<BTypeAPTotalReport> GetBTypeAPTotalLinerReport(string EditionName, string stypeid_, string BTypeID_, int j, string CountNub, string UserId, string DbName)
        {
            // Same row shape and page windowing as GetBTypeAPTotalReport, without BNum.
            return ToList<BTypeAPTotalReport>(Page(dal.GetBTypeAPTotalLinerReport(EditionName, stypeid_, BTypeID_, j, CountNub, UserId, DbName), j, CountNub));
        }
        /// <summary>
        /// 往来单位-应收帐款
        /// </summary>
        public List<BTypeDetailReport> GetReceivableList(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            // Offset windowing over the BeginDate to EndDate query result.
            return ToList<BTypeDetailReport>(From(dal.GetReceivableList(EditionName, STypeID_, BeginDate, EndDate, BTypeID_, CountNub, DbName), CountNub));
        }
        /// <summary>
        /// 往来单位-应付帐款
        /// </summary>
        public List<BTypeDetailReport> GetPayableListReport(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            // Same shape and offset windowing as GetReceivableList.
            return ToList<BTypeDetailReport>(From(dal.GetPayableListReport(EditionName, STypeID_, BeginDate, EndDate, BTypeID_, CountNub, DbName), CountNub));
        }
        /// <summary>
        /// 往来单位-应收帐款反向
        /// </summary>
        public List<BTypeDetailReport> GetReceivableListfz(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            // Same shape and offset windowing as GetReceivableList, with a different query.
            return ToList<BTypeDetailReport>(From(dal.GetReceivableListfz(EditionName, STypeID_, BeginDate, EndDate, BTypeID_, CountNub, DbName), CountNub));
        }
        /// <summary>
        /// 往来单位-应付帐款反向
        /// </summary>
        public List<BTypeDetailReport> GetPayableListfz(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            // Same shape and offset windowing as GetPayableListReport, with a different query.
            return ToList<BTypeDetailReport>(From(dal.GetPayableListfz(EditionName, STypeID_, BeginDate, EndDate, BTypeID_, CountNub, DbName), CountNub));
        }
        #endregion
        #region 获取单据名称
        /// <summary>
        /// Passes the call and the caller's table to a new GetBusinessInReport instance on each
        /// call, and returns its result unchanged.
        /// </summary>
        public DataTable GetBillTypeName(string EditionName, DataTable dt)
        {
            return new GetBusinessInReport().GetBillTypeName(EditionName, dt);
        }
        #endregion
    }
} //end
