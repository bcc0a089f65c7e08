/*
 * Sums the lines of sales orders per product, or per product, colour and size, and sets each row
 * beside the stock held for the same item. Both public reports call Report and differ only in the
 * detail flag. The stock figures come from correlated subqueries over Stock_HH, which share their
 * warehouse parameter with the order filter. The finished text and its parameter list go to
 * ReportSql.Page together with j and CountNub.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetSaleOrderPTypeReport. 销售订单货品: the sales orders (OrderIndex, VchType 8) and their lines
    /// (OrderDetail: ordered Qty, delivered ToQty) summed per product (明细: and colour and size), beside the stock
    /// (Stock_HH) of the warehouse KTypeID_, or of all warehouses.
    /// </summary>
    public class GetSaleOrderPTypeReport
    {
        /// <summary>
        /// 销售订单
        /// </summary>
        private const int SaleOrder = 8;

        public GetSaleOrderPTypeReport()
        { }

        /// <summary>
        /// 销售订单货品汇总表
        /// </summary>
        public DataSet GetSaleOrderPTypeSumReportList(string EditionName, string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int j)
        {
            return Report(false, DbName, BeginDate, EndDate, JHBeginDate, JHEndDate, STypeID_, KTypeID_, BTypeID_, ETypeID_, PTypeID_, CountNub, j);
        }

        /// <summary>
        /// 销售订单货品明细表
        /// </summary>
        public DataSet GetSaleOrderPTypeDetailReportList(string EditionName, string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int j)
        {
            return Report(true, DbName, BeginDate, EndDate, JHBeginDate, JHEndDate, STypeID_, KTypeID_, BTypeID_, ETypeID_, PTypeID_, CountNub, j);
        }

        private DataSet Report(bool detail, string DbName, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int j)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            // The stock text is written once and used in two subqueries, one for quantity and one
            // for AveTotal, so both read the same Stock_HH rows.
            StringBuilder stock = new StringBuilder(" from Stock_HH s where s.PTypeID_=d.PTypeID_");
            // isnull on both sides lets an order line without colour or size match stock rows that
            // also have none, since plain equality never matches two nulls.
            stock.Append(detail ? " and isnull(s.ColorID,'')=isnull(d.ColorID,'') and isnull(s.SizeID,'')=isnull(d.SizeID,'')" : "");
            // This warehouse filter goes into the stock text, not into the outer where, while its
            // parameter sits in the shared list.
            ReportSql.Equal(stock, parameters, "s.KTypeID_", "@KTypeID_", KTypeID_);
            StringBuilder strSql = new StringBuilder();
            // rowNumber follows the product code, then colour and size in the detail form; the
            // columns used for it are all in the group by.
            strSql.Append("select row_number() over(order by p.UserCode" + (detail ? ",d.ColorID,d.SizeID" : "") + ") as rowNumber,d.PTypeID_,p.UserCode as PTypeCode,p.FullName as PTypeName,p.Unit,");
            strSql.Append(detail ? "d.ColorID,c.ColorName,d.SizeID,z.SizeName," : "");
            strSql.Append("(select isnull(sum(s.Qty),0)" + stock + ") as StockQty,(select isnull(sum(s.AveTotal),0)" + stock + ") as StockTotal,");
            strSql.Append("isnull(sum(d.Qty),0) as OrderQty,isnull(sum(d.ToQty),0) as OrderToQty,isnull(sum(d.Total),0) as OrderTotal");
            strSql.Append(" from OrderIndex o inner join OrderDetail d on d.Vchcode=o.Vchcode left join PType p on p.PTypeID_=d.PTypeID_");
            strSql.Append(detail ? " left join Color c on c.ColorID=d.ColorID left join Size z on z.SizeId=d.SizeID" : "");
            strSql.Append(" where o.VchType=" + SaleOrder);
            ReportSql.Dates(strSql, parameters, "o.Date_", "@Date", BeginDate, EndDate);
            ReportSql.Dates(strSql, parameters, "o.JHDate", "@JHDate", JHBeginDate, JHEndDate);
            ReportSql.Equal(strSql, parameters, "o.STypeID_", "@STypeID_", STypeID_);
            // Orders are narrowed to the same warehouse as the stock. No parameter is added here:
            // the text uses the @KTypeID_ that the stock filter above put in the list, so this
            // check has to stay after that filter.
            if (!string.IsNullOrEmpty(KTypeID_))
            {
                strSql.Append(" and o.KTypeID_=@KTypeID_");
            }
            ReportSql.Equal(strSql, parameters, "o.BTypeID_", "@BTypeID_", BTypeID_);
            ReportSql.Equal(strSql, parameters, "o.ETypeID_", "@ETypeID_", ETypeID_);
            ReportSql.Equal(strSql, parameters, "d.PTypeID_", "@PTypeID_", PTypeID_);
            // Every selected non-aggregate column appears here, and in the detail form the colour
            // and size names go in with their ids.
            strSql.Append(" group by d.PTypeID_,p.UserCode,p.FullName,p.Unit" + (detail ? ",d.ColorID,c.ColorName,d.SizeID,z.SizeName" : ""));
            return ReportSql.Page(DbName, strSql.ToString(), parameters, j, CountNub);
        }
    }
}
