/*
 * Builds one grouped query of sales per customer over posted bills. The builder and a shared
 * parameter list go through a ReportSql helper for each filter, and the text and parameters then
 * go to ReportSql.Page for paging.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetBTypeSaleReport. 客户销售统计: the posted sales and retail bills (BillIndex, BillDetail) summed per
    /// customer, a return negative by its type's StockMode (VchTypes); 毛利 = amount less cost (CostTotal).
    /// </summary>
    public class GetBTypeSaleReport
    {
        public GetBTypeSaleReport()
        { }

        /// <summary>
        /// page j (from 1) of CountNub customers
        /// </summary>
        public DataSet GetList(string EditionName, string sortid, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string CountNub, string UserId, string PNum, string BNum, string DTypeID_, string ENum, string DbName)
        {
            StringBuilder strSql = new StringBuilder();
            // rowNumber is computed over the grouped rows, in parent-then-code order, so it
            // numbers customers, not bill lines.
            strSql.Append("select row_number() over(order by bt.ParID_,bt.UserCode) as rowNumber,b.BTypeID_,bt.ParID_,bt.Sonnum,bt.UserCode as BTypeCode,bt.FullName as BTypeName,");
            // Each line is multiplied by -StockMode of its bill type: with StockMode -1 a quantity
            // of 5 counts as +5, and with StockMode 1 it counts as -5. Price divides the unsigned
            // sums and is 0 when the quantities sum to 0.
            strSql.Append("sum(d.Qty*-t.StockMode) as Qty,case when sum(d.Qty)=0 then 0 else sum(d.Total)/sum(d.Qty) end as Price,sum(d.Total*-t.StockMode) as Total,");
            strSql.Append("sum(isnull(d.TaxTotal,0)*-t.StockMode) as MTotal,sum((d.Total-isnull(d.CostTotal,0))*-t.StockMode) as HK,");
            // Counts is profit divided by the signed amount. For example, an amount of 100 at a
            // cost of 60 gives HK 40 and Counts 0.4.
            strSql.Append("case when sum(d.Total)=0 then 0 else sum((d.Total-isnull(d.CostTotal,0))*-t.StockMode)/sum(d.Total*-t.StockMode) end as Counts");
            // BType is left joined, so bills whose customer has no BType row still form a group,
            // with a null code and name.
            strSql.Append(" from BillIndex b inner join VchTypes t on t.VchType=b.VchType inner join BillDetail d on d.Vchcode=b.Vchcode left join BType bt on bt.BTypeID_=b.BTypeID_");
            strSql.Append(" where b.Draft=0 and b.VchType in (" + ReportSql.Retail + "," + ReportSql.Wholesale + ")");
            List<SqlParameter> parameters = new List<SqlParameter>();
            ReportSql.Dates(strSql, parameters, "b.Date_", "@Date", BeginDate, EndDate);
            ReportSql.Equal(strSql, parameters, "b.STypeID_", "@STypeID_", STypeID_);
            ReportSql.Equal(strSql, parameters, "d.KTypeID_", "@KTypeID_", KTypeID_);
            ReportSql.Equal(strSql, parameters, "d.PTypeID_", "@PTypeID_", PTypeID_);
            ReportSql.Equal(strSql, parameters, "b.ETypeID_", "@ETypeID_", ETypeID);
            ReportSql.Equal(strSql, parameters, "b.BTypeID_", "@BTypeID_", BTypeID_);
            ReportSql.Equal(strSql, parameters, "b.DTypeID_", "@DTypeID_", DTypeID_);
            ReportSql.Prefix(strSql, parameters, "d.PTypeID_", "@PNum", PNum);
            ReportSql.Prefix(strSql, parameters, "b.BTypeID_", "@BNum", BNum);
            ReportSql.Prefix(strSql, parameters, "b.ETypeID_", "@ENum", ENum);
            // The group by is appended after the filter helpers, so whatever they add comes before
            // the grouping.
            strSql.Append(" group by b.BTypeID_,bt.ParID_,bt.Sonnum,bt.UserCode,bt.FullName");
            int countNub;
            // A CountNub that is not a number becomes 0.
            int.TryParse(CountNub, out countNub);
            return ReportSql.Page(DbName, strSql.ToString(), parameters, j, countNub);
        }
    }
}
