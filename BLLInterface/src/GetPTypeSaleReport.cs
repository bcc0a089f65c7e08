/*
 * Builds SQL Server report batches for product sales and warehouse stock, runs them through a
 * shared helper, and turns the first result set into lists of all-string report rows. GetList and
 * GetStockList each fill a StringBuilder with one or more statements, chosen by which ID arguments
 * are null. They add optional date and tree-code filters, then pass the same page, filter and date
 * values to Run, which binds them as named parameters. Run keeps only Tables[0], so the first
 * statement in the batch decides which rows the caller receives. Field reads each column as text,
 * and the DTOs are filled from it by column name.
 */
using System;
using Maticsoft.DBUtility;
using System.Data.OleDb;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BLL.Interface
{
    /// <summary>
    /// Static helpers Run and Field are shared by both report methods. The nested PTypeSaleReport
    /// and KTypeSaleReport classes are the row shapes they return.
    /// </summary>
    public  class GetPTypeSaleReport
    {
        #region 第一种

        /// <summary>
        /// 产品销售明细报表
        /// </summary>
        /// <param name="sortid"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public List<PTypeSaleReport> GetList(string EditionName, string sortid, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string CountNub, string UserId, string Num, string BNum, string DTypeID_, string ENum, string DbName)
        {
            // Holds a batch of semicolon-separated statements. Only the first one's result reaches
            // the returned list, because Run returns Tables[0].
            StringBuilder strsql = new StringBuilder();
            // A null KTypeID_ selects the sales branch over SeedPTypeTemp. Any non-null warehouse
            // ID selects the Store branch, which sums incoming stock movements per product.
            if (KTypeID_ == null)
            {
                // PTypeID_ is tested before ETypeID, so when both are given only the product
                // filter is applied. When both are null, no summary statement is written here and
                // strsql stays empty until the paged query below.
                if (PTypeID_ != null)
                {
                    // Sums SeedPTypeTemp per product and level-1 unit, for leaf items (HasChild_ =
                    // 0) of type '商品'. Every amount goes through dbo.f_SquareRound with the unit's
                    // ScalePrice. For example, Qty 3, Meter.Scale 12 and Price 2 give SQty 36 and
                    // MTotal 72 before rounding. CostTotal uses SeedPTypeTemp.PriceCost instead of
                    // the list price, and SQty and BSQty are built from the same expression.
                    strsql.AppendFormat("SELECT SeedPTypeTemp.PTypeID_,PType.ParID_,PType.Num as Sonnum,PType.UserCode," +
               "PType.Name as PTypeName, PType.Typestandard as PStandard, " +
               "PType.TypeClass as PType,Meter.Scale ,Meter.Name as MeterName,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price," +
                " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty,SLPTypeAndMeter.ScalePrice)) as Qty, " +
                " sum(dbo.f_SquareRound(SeedPTypeTemp.Total,SLPTypeAndMeter.ScalePrice)) as Total ," +
               " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice)) as SQty, " +
               " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice))  as BSQty, " +
               " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SLPTypeAndMeter.Price,SLPTypeAndMeter.ScalePrice))  as MTotal , " +
                " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SeedPTypeTemp.PriceCost ,SLPTypeAndMeter.ScalePrice)) as CostTotal" +
               " FROM SeedPTypeTemp LEFT JOIN  SLPTypeAndMeter ON SeedPTypeTemp.PTypeID_ = SLPTypeAndMeter.PTypeID_ " +
               " LEFT JOIN Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_  INNER JOIN PTypeAndPType3 ON SeedPTypeTemp.PTypeID_ = PTypeAndPType3.PTypeID_ " +
               " LEFT JOIN PType ON PTypeAndPType3.PTypeID_ = PType.PTypeID_ WHERE PType.HasChild_ = 0 AND SLPTypeAndMeter.mLevel = 1  AND Type = '商品' AND SeedPTypeTemp.PTypeID_ = @PTypeID_"
             );
                }
                else if (ETypeID != null)
                {
                    // Same summary as the product case, but rows are matched by comparing
                    // SeedPTypeTemp.UserID_ with the ETypeID argument.
                    strsql.AppendFormat("SELECT SeedPTypeTemp.PTypeID_,PType.ParID_,PType.Num as Sonnum,PType.UserCode," +
              "PType.Name as PTypeName, PType.Typestandard as PStandard, " +
              "PType.TypeClass as PType,Meter.Scale ,Meter.Name as MeterName,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price," +
              " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty,SLPTypeAndMeter.ScalePrice)) as Qty, " +
              " sum(dbo.f_SquareRound(SeedPTypeTemp.Total,SLPTypeAndMeter.ScalePrice)) as Total ," +
             " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice)) as SQty, " +
             " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice))  as BSQty, " +
             " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SLPTypeAndMeter.Price,SLPTypeAndMeter.ScalePrice))  as MTotal , " +
                   " sum(dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SeedPTypeTemp.PriceCost ,SLPTypeAndMeter.ScalePrice)) as CostTotal" +
             " FROM SeedPTypeTemp LEFT JOIN  SLPTypeAndMeter ON SeedPTypeTemp.PTypeID_ = SLPTypeAndMeter.PTypeID_ " +
             " LEFT JOIN Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_  INNER JOIN PTypeAndPType3 ON SeedPTypeTemp.PTypeID_ = PTypeAndPType3.PTypeID_ " +
             " LEFT JOIN PType ON PTypeAndPType3.PTypeID_ = PType.PTypeID_ WHERE PType.HasChild_ = 0 AND SLPTypeAndMeter.mLevel = 1  AND Type = '商品' AND SeedPTypeTemp.UserID_ = @ETypeID"
           );
                  
                }
                  // The date test also checks Length > 0, so the BETWEEN clause is added only when
                  // a summary statement exists. It must come before the GROUP BY appended next so
                  // that it stays inside that statement's WHERE.
                  if (strsql.Length > 0 && !string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
                    {
                        // Date_ is unqualified here, and both bounds are passed to SQL as the raw
                        // BeginDate and EndDate strings.
                        strsql.Append(" AND Date_ BETWEEN @BeginDate AND @EndDate");
                    }

                // Ends the summary with its GROUP BY and a semicolon, which separates it from the
                // WITH statement that follows.
                if (strsql.Length > 0) strsql.Append(" GROUP BY SeedPTypeTemp.PTypeID_,PType.ParID_,PType.UserCode,PType.Name, PType.Typestandard, " +
                "PType.TypeClass,Meter.Scale ,Meter.Name,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,ScalePrice,PType.Num;");

                // Always appended in this branch. When strsql was empty, this paged detail becomes
                // the first result and so the returned rows. It yields one row per SeedPTypeTemp
                // line, not summed, and the inner joins drop lines with no level-1 unit, meter or
                // tree mapping. Rows are numbered by ParID_ then UserCode and cut to the page
                // window: j = 2 and CountNub = 20 keep rowNumber 21 through 40. The SortID prefix
                // test matches any TreeCode that starts with the given code. The date, product and
                // user filters are not applied here.
                strsql.AppendFormat("WITH A AS " +
"( select row_number() over(order by PType.ParID_, PType.UserCode) as rowNumber, PType.ParID_,PType.UserCode, PType.Num as Sonnum,Meter.MeterID_, " +
"Meter.Scale, Meter.Name as MeterName, PType.PTypeID_, PType.Typestandard as PStandard, SLPTypeAndMeter.Price, SLPTypeAndMeter.Unit,  " +
"PType.TypeClass  as PType,PType.Name AS PTypeName,dbo.f_SquareRound(SeedPTypeTemp.Qty,SLPTypeAndMeter.ScalePrice) as Qty,  " +
"dbo.f_SquareRound(SeedPTypeTemp.Total,SLPTypeAndMeter.ScalePrice) as Total, dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice) as SQty,  " +
"dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice) as BSQty,dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SLPTypeAndMeter.Price,SLPTypeAndMeter.ScalePrice) as MTotal,  " +
 "dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SeedPTypeTemp.PriceCost ,SLPTypeAndMeter.ScalePrice) as CostTotal  " +
" From SeedPTypeTemp  INNER JOIN SLPTypeAndMeter ON SLPTypeAndMeter.PTypeID_ = SeedPTypeTemp.PTypeID_ AND SLPTypeAndMeter.mLevel = 1  " +
 "INNER JOIN PTypeAndPType3 ON PTypeAndPType3.PTypeID_ = SeedPTypeTemp.PTypeID_ INNER JOIN PType On PTypeAndPType3.PTypeID_ = PType.PTypeID_  " +
" INNER JOIN Meter ON Meter.MeterID_ = SLPTypeAndMeter.MeterID_ WHERE PType.HasChild_ = 0 And PType.Type = '商品'" +
(string.IsNullOrEmpty(sortid) ? "" : " AND PTypeAndPType3.TreeCode LIKE @SortID + '%'") +
" )  " +
" select*from A where rowNumber > (@j-1) * @CountNub And rowNumber <= @j * @CountNub; " +


$"WITH B AS " +
$"( select PType.ParID_,PType.UserCode, PType.Num as Sonnum,Meter.MeterID_, " +
$"Meter.Scale, Meter.Name as MeterName, PType.PTypeID_, PType.Typestandard as PStandard, SLPTypeAndMeter.Price, SLPTypeAndMeter.Unit,  " +
 " PType.TypeClass as PType,PType.Name as PTypeName,dbo.f_SquareRound(SeedPTypeTemp.Qty,SLPTypeAndMeter.ScalePrice) as Qty,  " +
$"dbo.f_SquareRound(SeedPTypeTemp.Total,SLPTypeAndMeter.ScalePrice) as Total, dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice) as SQty,  " +
$"dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale,SLPTypeAndMeter.ScalePrice) as BSQty,dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SLPTypeAndMeter.Price,SLPTypeAndMeter.ScalePrice) as MTotal,  " +
 "dbo.f_SquareRound(SeedPTypeTemp.Qty * Meter.Scale * SeedPTypeTemp.PriceCost ,SLPTypeAndMeter.ScalePrice) as CostTotal  " +
$" From SeedPTypeTemp  INNER JOIN SLPTypeAndMeter ON SLPTypeAndMeter.PTypeID_ = SeedPTypeTemp.PTypeID_ AND SLPTypeAndMeter.mLevel = 1  " +
$" INNER JOIN PTypeAndPType3 ON PTypeAndPType3.PTypeID_ = SeedPTypeTemp.PTypeID_ INNER JOIN PType On PTypeAndPType3.PTypeID_ = PType.PTypeID_  " +
$" INNER JOIN Meter ON Meter.MeterID_ = SLPTypeAndMeter.MeterID_ WHERE PType.HasChild_ = 0 And PType.Type = '商品'" +
(string.IsNullOrEmpty(sortid) ? "" : " AND PTypeAndPType3.TreeCode LIKE @SortID + '%'") + " ) " +
$" select count(*) from B; ");
            }
            else
            {
                // In the warehouse branch, a null PTypeID_ lists every product moved into that
                // warehouse, while a given PTypeID_ narrows the list to one product.
                if (PTypeID_ == null)
            {
                // Only Store rows with TWaterMode '+' are counted. The INNER JOIN to PBegin on
                // both product and meter drops products that have no PBegin row for their level-1
                // unit. BSPQty and BPQty divide the PBegin amounts by Meter.Scale: BProcur 120
                // with Scale 12 gives 10 before rounding. This statement has no terminating
                // semicolon; the ';WITH' appended later supplies the separator.
                strsql.AppendFormat("SELECT Store.PTypeID_ ,PType.ParID_,PType.UserCode,PType.Num as Sonnum,PType.Name as PTypeName, PType.Typestandard as PStandard, " +
               "PType.TypeClass as PType,Meter.Scale,Meter.Name as MeterName,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,Sum(Store.Qty) as RQty, " +
                "Sum( dbo.f_SquareRound(Store.Total,ScalePrice) ) as Total ," +
               "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice)) as SQty, " +
               "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice)) as BSQty, " +
                "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale * SLPTypeAndMeter.Price,ScalePrice)) as MTotal , " +
               "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale *  PBegin.BPrice,ScalePrice)) as CostTotal," +
                           "PBegin.BPrice, dbo.f_SquareRound(PBegin.SBProcur / Meter.Scale,ScalePrice) AS BSPQty,dbo.f_SquareRound(PBegin.BProcur / Meter.Scale,ScalePrice) AS BPQty, " +
                           " Store.KTypeID_ " +
                " FROM Store LEFT JOIN " +
               "SLPTypeAndMeter ON Store.PTypeID_ = SLPTypeAndMeter.PTypeID_ LEFT JOIN " +
               "Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_ INNER JOIN " +
                "PBegin ON PBegin.PTypeID_ = Store.PTypeID_ AND PBegin.MeterID_ = SLPTypeAndMeter.MeterID_ INNER JOIN " +
               "PTypeAndPType3 ON Store.PTypeID_ = PTypeAndPType3.PTypeID_ LEFT JOIN " +
               "PType ON PTypeAndPType3.PTypeID_ = PType.PTypeID_ LEFT JOIN" +
                "  KType ON Store.KTypeID_ = KType.KTypeID_ " +
               "WHERE(PType.HasChild_ = 0) AND(Store.TWaterMode = '+') " +
                  " AND(SLPTypeAndMeter.mLevel = 1) And PType.Type = '商品'" +
                  "AND Store.KTypeID_ = @KTypeID_ GROUP BY Store.PTypeID_, PType.ParID_,PType.UserCode,PType.Num, PType.Name, PType.Typestandard, PType.TypeClass, " +
                "Meter.Scale,Meter.Name, SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,PBegin.BPrice,PBegin.SBProcur,PBegin.BProcur,ScalePrice,Store.KTypeID_"
             );
            }
            else
            {
                // Same as the all-products statement, with Store.PTypeID_ = @PTypeID_ added before
                // the GROUP BY.
                strsql.AppendFormat("SELECT Store.PTypeID_ ,PType.ParID_,PType.UserCode,PType.Num as Sonnum,PType.Name as PTypeName, PType.Typestandard as PStandard, " +
               "PType.TypeClass as PType,Meter.Scale,Meter.Name as MeterName,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,Sum(Store.Qty) as RQty, " +
                "Sum(dbo.f_SquareRound(Store.Total,ScalePrice) ) as Total ," +
               "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice)) as SQty, " +
               "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice)) as BSQty, " +
                "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale * SLPTypeAndMeter.Price,ScalePrice)) as MTotal , " +
               "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale *  PBegin.BPrice,ScalePrice)) as CostTotal," +
                           "PBegin.BPrice, dbo.f_SquareRound(PBegin.SBProcur / Meter.Scale,ScalePrice) AS BSPQty,dbo.f_SquareRound(PBegin.BProcur / Meter.Scale,ScalePrice) AS BPQty, " +
                           " Store.KTypeID_ " +
                " FROM Store LEFT JOIN " +
               "SLPTypeAndMeter ON Store.PTypeID_ = SLPTypeAndMeter.PTypeID_ LEFT JOIN " +
               "Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_ INNER JOIN " +
                "PBegin ON PBegin.PTypeID_ = Store.PTypeID_ AND PBegin.MeterID_ = SLPTypeAndMeter.MeterID_ INNER JOIN " +
               "PTypeAndPType3 ON Store.PTypeID_ = PTypeAndPType3.PTypeID_ LEFT JOIN " +
               "PType ON PTypeAndPType3.PTypeID_ = PType.PTypeID_ LEFT JOIN" +
                "  KType ON Store.KTypeID_ = KType.KTypeID_ " +
               "WHERE(PType.HasChild_ = 0) AND(Store.TWaterMode = '+') " +
                  " AND(SLPTypeAndMeter.mLevel = 1) And PType.Type = '商品'" +
                  "AND Store.KTypeID_ = @KTypeID_ And Store.PTypeID_ = @PTypeID_ GROUP BY Store.PTypeID_, PType.ParID_,PType.UserCode,PType.Num, PType.Name, PType.Typestandard, PType.TypeClass, " +
                "Meter.Scale,Meter.Name, SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,PBegin.BPrice,PBegin.SBProcur,PBegin.BProcur,ScalePrice,Store.KTypeID_"
             );
                }
            // Applies to whichever of the two warehouse statements was just built.
            if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
            {
                    // Inserts the date filter at the first " GROUP BY" in the buffer. This has to
                    // run before the paged and count statements are appended, because their text
                    // also contains " GROUP BY" and IndexOf would then still find the first
                    // statement's clause. Right now the buffer holds only the one statement, so
                    // the match is certain.
                    strsql.Insert(strsql.ToString().IndexOf(" GROUP BY"), " And Store.Date_ BETWEEN @BeginDate AND @EndDate");
            }

            // The {0} placeholder appears twice and is replaced by the SortID prefix filter in
            // both statement A and statement B, or by an empty string when sortid is empty.
            // Statement A numbers the grouped rows by ParID_ and keeps the @j/@CountNub window. It
            // has no warehouse or product filter, and no date filter, because the date insert
            // above has already run. Because a summary statement always comes first in this
            // branch, neither A nor the count becomes Tables[0].
            strsql.AppendFormat(";WITH A AS ( SELECT " +
    "*from(SELECT row_number() OVER(order by PType.ParID_) as rowNumber," +
    "Store.PTypeID_ ,PType.ParID_,PType.UserCode,PType.Num as Sonnum,PType.Name as PTypeName, PType.Typestandard as PStandard, " +
       "PType.TypeClass as PType,Meter.Scale,Meter.Name as MeterName,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,Sum(Store.Qty) as RQty, " +
         "  Sum( dbo.f_SquareRound(Store.Total,ScalePrice) ) as Total , " +
      " sum(dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice)) as SQty, " +
       "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice)) as BSQty, " +
        "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale * SLPTypeAndMeter.Price,ScalePrice)) as MTotal , " +
       "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale *  PBegin.BPrice,ScalePrice)) as CostTotal," +
                   "PBegin.BPrice, dbo.f_SquareRound(PBegin.SBProcur / Meter.Scale,ScalePrice) AS BSPQty,dbo.f_SquareRound(PBegin.BProcur / Meter.Scale,ScalePrice) AS BPQty, " +
                   " Store.KTypeID_ " +
        " FROM Store LEFT JOIN " +
       "SLPTypeAndMeter ON Store.PTypeID_ = SLPTypeAndMeter.PTypeID_ LEFT JOIN " +
       "Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_ INNER JOIN " +
        "PBegin ON PBegin.PTypeID_ = Store.PTypeID_ AND PBegin.MeterID_ = SLPTypeAndMeter.MeterID_ INNER JOIN " +
       "PTypeAndPType3 ON Store.PTypeID_ = PTypeAndPType3.PTypeID_ LEFT JOIN " +
       "PType ON PTypeAndPType3.PTypeID_ = PType.PTypeID_ LEFT JOIN" +
        "  KType ON Store.KTypeID_ = KType.KTypeID_ " +
       "WHERE(PType.HasChild_ = 0) AND(Store.TWaterMode = '+') " +
          " AND(SLPTypeAndMeter.mLevel = 1) And PType.Type = '商品' {0}" +
          "GROUP BY Store.PTypeID_, PType.ParID_,PType.UserCode,PType.Num, PType.Name, PType.Typestandard, PType.TypeClass, " +
        "Meter.Scale,Meter.Name, SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,PBegin.BPrice,PBegin.SBProcur,PBegin.BProcur,ScalePrice,Store.KTypeID_" + ") h " +
       " where rowNumber > (@j-1)*@CountNub And rowNumber <=@j*@CountNub)select*from A;" +

       ";WITH B AS ( SELECT PType.TypeClass as PType,PType.Typestandard as PStandard,PType.Name as PTypeName, Meter.Scale, Meter.Name as MeterName, SLPTypeAndMeter.Unit," +
                "SLPTypeAndMeter.Price,Store.KTypeID_,Sum( dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice) ) as SQty2,Sum( dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice) ) as BQty,Sum(Store.Qty) as RQty, " +
                "  Sum( dbo.f_SquareRound(Store.Total,ScalePrice) ) as Total , " +
                "sum(dbo.f_SquareRound(Store.Qty * Meter.Scale,ScalePrice)) as SQty, PType.ParID_,PType.Num as Sonnum,PType.UserCode " +
                "            FROM Store LEFT JOIN  SLPTypeAndMeter ON Store.PTypeID_ = SLPTypeAndMeter.PTypeID_ LEFT JOIN Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_" +
                "          INNER JOIN PTypeAndPType3 ON Store.PTypeID_ = PTypeAndPType3.PTypeID_ LEFT JOIN PType ON PTypeAndPType3.PTypeID_ = PType.PTypeID_ LEFT JOIN KType ON Store.KTypeID_ = KType.KTypeID_" +
                "            WHERE(PType.HasChild_ = 0) AND(Store.TWaterMode = '+') AND(SLPTypeAndMeter.mLevel = 1) And PType.Type = '商品'{0} GROUP BY Store.PTypeID_,PType.TypeClass,PType.Typestandard,PType.Name,Meter.Scale,Meter.Name,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,Store.KTypeID_,PType.ParID_,PType.Num,PType.UserCode) ",
                string.IsNullOrEmpty(sortid) ? "" : " AND PTypeAndPType3.TreeCode LIKE @SortID + '%' ");
            // Completes statement B with its row count, so the batch reads: summary, paged page,
            // total count.
            strsql.AppendFormat("SELECT count(*)  from B");
            }
            // Each row of the first result set becomes one DTO. Columns the query did not select
            // come back null through Field.
            List<PTypeSaleReport> list = new List<PTypeSaleReport>();
            // The sortid argument is bound as @SortID, and the page number and page size as @j and
            // @CountNub, whether or not the batch uses them.
            foreach (System.Data.DataRow row in Run(DbName, strsql, j, CountNub, sortid, PTypeID_, ETypeID, KTypeID_, BeginDate, EndDate).Rows)
            {
                // The warehouse summary selects RQty, not Qty, so Qty falls back to RQty. A Qty
                // column that exists but holds NULL yields an empty string, not the fallback,
                // because only a missing column makes Field return null.
                list.Add(new PTypeSaleReport
                {
                    PTypeID_ = Field(row, "PTypeID_"), ParID_ = Field(row, "ParID_"), UserCode = Field(row, "UserCode"), PTypeName = Field(row, "PTypeName"),
                    Unit = Field(row, "Unit"), Qty = Field(row, "Qty") ?? Field(row, "RQty"), Price = Field(row, "Price"), Total = Field(row, "Total"),
                    MTotal = Field(row, "MTotal"), PStandard = Field(row, "PStandard"), PType = Field(row, "PType"), Sonnum = Field(row, "Sonnum")
                });
            }
            // Returns an empty list, not null, when the first result set has no rows.
            return list;
        }
        #endregion
        #region 新的手写语句
        /// <summary>
        /// 客户的进销存统计报表的接口
        /// </summary>
        /// <param name="KTypeID_">仓库名称</param>
        /// <param name="SortID">仓库的编码（ParID_,）</param>
        /// <param name="STypeID_">产品编码</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="PTypeID_">客户ID</param>
        /// <param name="ETypeID">需要查询的业务员</param>
        /// <param name="BTypeID_">部门ID</param>
        /// <param name="j">当前页数</param>
        /// <param name="CountNub">每页要显示的条数</param>
        /// <param name="UserId">当前的业务员ID</param>
        /// <returns></returns>
        public List<KTypeSaleReport> GetStockList(string EditionName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string CountNub, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, string DbName)
        {
            // Unlike GetList, this batch has a single statement with no row-number window, so j
            // and CountNub do not limit the rows returned.
            StringBuilder strsql = new StringBuilder();
            // A null KTypeID_ lists every leaf product with zero sales figures and its
            // opening-stock figures. A given warehouse sums that warehouse's incoming Store rows
            // instead.
            if (KTypeID_ == null)
            {
                // Starts from PType, so a product with no movements still appears, with Qty 0 and
                // zero totals. PTypeTotal is the quantity-weighted opening price. For BProcur 10
                // at BPrice 2 and BProcur 30 at BPrice 4, it is (20 + 120) / 40 = 3.5, then
                // rounded to ScalePrice. When there is no PBegin row, the CASE gives 0. PTypeQty
                // is the summed BProcur divided by Meter.Scale.
                strsql.AppendFormat("SELECT PType.PTypeID_,PType.ParID_,PType.Num as Sonnum ,PType.UserCode, " +
                   "PType.TypeParID_,PType.Num as PTypeNum,PType.Name as PTypeName, PType.Typestandard as PStandard, " +
                   "PType.TypeClass as PType,Meter.Scale ,Meter.Name as MeterName,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,0 as Qty," +
                    " ROUND(0 ,SLPTypeAndMeter.ScalePrice) as Total ," +
                   " ROUND(0 * Meter.Scale ,SLPTypeAndMeter.ScalePrice) as SQty, " +
                   " ROUND(0 * Meter.Scale ,SLPTypeAndMeter.ScalePrice)  as BSQty, " +
                   " ROUND(0 * Meter.Scale *SLPTypeAndMeter.Price,SLPTypeAndMeter.ScalePrice)  as MTotal ,0 as SQty2,0 as BQty," +
                   " PTypeTotal= CASE WHEN SUM (PBegin.BProcur * PBegin.BPrice)  IS NULL " +
                  "   THEN 0 ELSE ROUND(SUM (PBegin.BProcur * PBegin.BPrice  ) / SUM (PBegin.BProcur  ),ScalePrice) END, " +
                  "  PTypeQty=CASE WHEN SUM (PBegin.BProcur  )  IS NULL " +
                  "  THEN 0 ELSE  SUM (PBegin.BProcur ) / Meter.Scale END " +
                  " FROM  PType LEFT JOIN  SLPTypeAndMeter ON PType.PTypeID_ = SLPTypeAndMeter.PTypeID_ " +
                  " LEFT JOIN Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_ " +
                  " INNER JOIN PTypeAndPType3 ON PType.PTypeID_  = PTypeAndPType3.PTypeID_  LEFT JOIN  PBegin ON PType.PTypeID_  = PBegin.PTypeID_  " +
                  " WHERE PType.HasChild_ = 0 AND SLPTypeAndMeter.mLevel = 1  AND Type = '商品'{0} ",
                  string.IsNullOrEmpty(SortID) ? "" : " AND PTypeAndPType3.TreeCode LIKE @SortID + '%'"
                );
                // The date filter sits between the WHERE text above and the GROUP BY appended
                // below, so the order of these appends must be kept. It filters on TDate, not
                // Date_.
                if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
                {
                    strsql.Append(" AND TDate BETWEEN @BeginDate AND @EndDate");
                }
                // PType.Name is listed twice in this GROUP BY, which SQL Server accepts.
                strsql.Append(" GROUP BY PType.PTypeID_,PType.ParID_,PType.UserCode,PType.Name, PType.Typestandard, " +
                "PType.TypeClass,Meter.Scale ,Meter.Name,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,ScalePrice,PType.Num,PType.TypeParID_,PType.Name");
            }
            else
            {
                // Same Store and PBegin joins as the warehouse summary in GetList, plus the
                // PTypeTotal and PTypeQty averages. The opening price is returned twice, once
                // rounded as BPrice and once raw.
                strsql.AppendFormat("SELECT Store.PTypeID_ ,PType.ParID_,PType.UserCode, PType.Num as Sonnum ,PType.TypeParID_,PType.Num as PTypeNum,PType.Name as PTypeName, PType.Typestandard as PStandard, " +
               "PType.TypeClass as PType,Meter.Scale,Meter.Name as MeterName,SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,Sum(Store.Qty) as RQty, " +
                "Sum( ROUND(Store.Total,ScalePrice) ) as Total ," +
               "sum(ROUND(Store.Qty * Meter.Scale,ScalePrice)) as SQty, " +
               "sum(ROUND(Store.Qty * Meter.Scale,ScalePrice)) as BSQty, " +
                "sum(ROUND(Store.Qty * Meter.Scale * SLPTypeAndMeter.Price,ScalePrice)) as MTotal , " +
               " ROUND(PBegin.BPrice,ScalePrice) AS BPrice, ROUND(sum(PBegin.SBProcur / Meter.Scale),ScalePrice) AS BSPQty,ROUND(sum(PBegin.BProcur / Meter.Scale),ScalePrice) AS BPQty, " +
               "  PTypeTotal= CASE WHEN SUM (PBegin.BProcur * PBegin.BPrice)  IS NULL " +
                "   THEN 0 ELSE ROUND(SUM (PBegin.BProcur * PBegin.BPrice  ) / SUM (PBegin.BProcur  ),ScalePrice) END, " +
                " PTypeQty=CASE WHEN SUM (PBegin.BProcur  )  IS NULL " +
                " THEN 0 ELSE  SUM (PBegin.BProcur ) / Meter.Scale END ," +
                                "  PBegin.BPrice,Store.KTypeID_  " +

                " FROM Store LEFT JOIN " +
               "SLPTypeAndMeter ON Store.PTypeID_ = SLPTypeAndMeter.PTypeID_ LEFT JOIN " +
               "Meter ON SLPTypeAndMeter.MeterID_ = Meter.MeterID_ INNER JOIN " +
                "PBegin ON PBegin.PTypeID_ = Store.PTypeID_ AND PBegin.MeterID_ = SLPTypeAndMeter.MeterID_ INNER JOIN " +
               "PTypeAndPType3 ON Store.PTypeID_ = PTypeAndPType3.PTypeID_ LEFT JOIN " +
               "PType ON PTypeAndPType3.PTypeID_ = PType.PTypeID_ LEFT JOIN" +
                "  KType ON Store.KTypeID_ = KType.KTypeID_ " +
               "WHERE(PType.HasChild_ = 0) AND(Store.TWaterMode = '+') " +
                  " AND(SLPTypeAndMeter.mLevel = 1) And PType.Type = '商品'" +
                  "AND Store.KTypeID_ = @KTypeID_ "
             );
                // Appended after the warehouse condition and before the GROUP BY. The trailing
                // space on both fragments keeps the next clause separate.
                if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
                {
                    strsql.Append("AND Store.Date_ BETWEEN @BeginDate AND @EndDate ");
                }
                strsql.Append("GROUP BY Store.PTypeID_, PType.ParID_,PType.UserCode,PType.Num ,PType.TypeParID_,PType.Name, PType.Typestandard, PType.TypeClass, " +
                 "Meter.Scale,Meter.Name, SLPTypeAndMeter.Unit,SLPTypeAndMeter.Price,PBegin.BPrice,PBegin.SBProcur,PBegin.BProcur,ScalePrice,Store.KTypeID_");
            }
            // The KTypeSaleReport fields are filled by column name. Neither query selects
            // KTypeCode or KTypeName, so those stay null through Field. KTypeID_ is also null when
            // no warehouse was given.
            List<KTypeSaleReport> list = new List<KTypeSaleReport>();
            // SortID, not a sortid argument, is what binds @SortID for this method.
            foreach (System.Data.DataRow row in Run(DbName, strsql, j, CountNub, SortID, PTypeID_, ETypeID, KTypeID_, BeginDate, EndDate).Rows)
            {
                // Qty is the literal 0 in the all-products query, which becomes "0", and RQty in
                // the warehouse query.
                list.Add(new KTypeSaleReport
                {
                    KTypeID_ = Field(row, "KTypeID_"), ParID_ = Field(row, "ParID_"), Sonnum = Field(row, "Sonnum"), KTypeCode = Field(row, "KTypeCode"),
                    KTypeName = Field(row, "KTypeName"), Price = Field(row, "Price"), Qty = Field(row, "Qty") ?? Field(row, "RQty"), Total = Field(row, "Total"), MTotal = Field(row, "MTotal")
                });
            }
            // Returns an empty list when the query yields no rows.
            return list;
        }

        /// <summary>
        /// 执行报表语句 (页码 @j, 每页条数 @CountNub, 条件 @SortID @PTypeID_ @ETypeID @KTypeID_ @BeginDate @EndDate), 返回第一个结果
        /// </summary>
        private static System.Data.DataTable Run(string DbName, StringBuilder strsql, int j, string CountNub, string SortID, string PTypeID_, string ETypeID, string KTypeID_, string BeginDate, string EndDate)
        {
            // When CountNub is not a valid integer, TryParse leaves countNub at 0. The page window
            // (j - 1) * 0 < rowNumber <= 0 then matches no rows.
            int countNub;
            int.TryParse(CountNub, out countNub);
            // All eight parameters are always created, including those holding null strings. The
            // batch text and DbName go to KCUtil.ManyDbUtil.GetResultBySql, and only the first
            // table of its result is returned.
            return KCUtil.ManyDbUtil.GetResultBySql(DbName, strsql.ToString(), new System.Data.SqlClient.SqlParameter("@j", j),
                new System.Data.SqlClient.SqlParameter("@CountNub", countNub), new System.Data.SqlClient.SqlParameter("@SortID", SortID),
                new System.Data.SqlClient.SqlParameter("@PTypeID_", PTypeID_), new System.Data.SqlClient.SqlParameter("@ETypeID", ETypeID),
                new System.Data.SqlClient.SqlParameter("@KTypeID_", KTypeID_), new System.Data.SqlClient.SqlParameter("@BeginDate", BeginDate),
                new System.Data.SqlClient.SqlParameter("@EndDate", EndDate)).Tables[0];
        }

        /// <summary>
        /// Lets one mapping block serve queries with different column sets.
        /// </summary>
        private static string Field(System.Data.DataRow row, string name)
        {
            // A missing column gives null. A column holding SQL NULL gives DBNull.ToString(),
            // which is an empty string, so callers can tell the two cases apart.
            return row.Table.Columns.Contains(name) ? row[name].ToString() : null;
        }
        #endregion


        /// <summary>
        /// Row shape returned by GetList, with every value held as the text Field read from the
        /// first result set.
        /// </summary>
        public class PTypeSaleReport {
            public string PTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public string UserCode { get; set; }
            public string PTypeName { get; set; }
            public string Unit { get; set; }
            /// <summary>
            /// Holds either the summed Qty or, for warehouse queries, RQty.
            /// </summary>
            public string Qty { get; set; }
            public string Price { get; set; }
            public string Total { get; set; }
            public string MTotal { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            /// <summary>
            /// Taken from PType.Num, which every GetList query aliases as Sonnum.
            /// </summary>
            public string Sonnum { get; set; }

        }
        /// <summary>
        /// Row shape returned by GetStockList, also filled column by column through Field.
        /// </summary>
        public class KTypeSaleReport
        {
            /// <summary>
            /// Set only when the warehouse query ran, since the all-products query has no KTypeID_
            /// column.
            /// </summary>
            public string KTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public string Sonnum { get; set; }
            /// <summary>
            /// Neither GetStockList query selects this column, so it is null on every row.
            /// </summary>
            public string KTypeCode { get; set; }
            public string KTypeName { get; set; }
            public string Price { get; set; }
            /// <summary>
            /// Either the literal 0 from the product listing or the summed RQty from the warehouse
            /// query.
            /// </summary>
            public string Qty { get; set; }
            public string Total { get; set; }
            public string MTotal { get; set; }
        }
    }
}
