/*
 * Answers the stock, partner-account, home-page and visit reports from DbName through Query. Query
 * binds every value as nvarchar(50) text with null turned into '', so each clause of the form
 * (@X='' or ...) drops out when its filter is empty. Tree-shaped lists of products and partners
 * come in two modes: the direct children of one parent, or every row without children under it,
 * with an empty id replaced by '00000' through Root. Stock figures are summed over Stock_HH and
 * account figures over posted BillIndex rows (Draft=0), and several public methods are thin entry
 * points onto one private query.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetStockReport (库存、往来账、首页统计、拜访). Stock is Stock_HH (AveTotal the cost amount,
    /// RetailPrice the retail price), a class's figures are those of the ids under it (its id as prefix);
    /// a partner's receivable and payable are the ARTotal and APTotal of its posted bills (BillIndex).
    /// Every filter left empty takes all.
    /// </summary>
    public class GetStockReport
    {
        public GetStockReport()
        { }

        /// <summary>
        /// 仓库 and 分支机构 of a Stock_HH row k
        /// </summary>
        private const string StockWhere = " (@KTypeID_='' or k.KTypeID_=@KTypeID_) and (@STypeID_='' or k.KTypeID_ in (select KTypeID_ from KType where STypeID_ like @STypeID_+'%'))";

        /// <summary>
        /// Both lists are written into the SQL as in-lists; GetSaleTotalReport counts the first as
        /// +1 and the second as -1.
        /// </summary>
        private const string SaleTypes = "(1,4,11)";
        private const string ReturnTypes = "(2,6)";

        /// <summary>
        /// names[i] takes values[i], '' for null
        /// </summary>
        private static DataSet Query(string DbName, string sql, string[] names, params string[] values)
        {
            // Names and values are paired by position, so values needs at least as many entries as
            // names or the indexing throws. Every value travels as text, the visit status
            // included.
            SqlParameter[] parameters = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                parameters[i] = new SqlParameter(names[i], SqlDbType.NVarChar, 50);
                parameters[i].Value = values[i] ?? "";
            }
            return ManyDbUtil.GetResultBySql(DbName, sql, parameters);
        }

        private static string Root(string id)
        {
            // The linear queries read '00000' as "no prefix filter"; the parent queries match it
            // against ParID_.
            return string.IsNullOrEmpty(id) ? "00000" : id;
        }

        /// <summary>
        /// 商品行 with their stock; linear: every product under SortID, else the level whose parent is SortID
        /// </summary>
        private static DataSet Stock(string DbName, bool linear, string SortID, string KTypeID_, string PTypeID_, string STypeID_)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select p.UserCode,p.PTypeID_,p.ParID_,isnull(p.Sonnum,0) as Sonnum,p.Standard as PStandard,p.Type as PType,p.PTypeName,p.BarCode,p.Unit,p.Unit1,");
            // Price is the average cost, so AveTotal 600 over Qty 20 gives 30, and Qty 0 gives 0
            // instead of dividing by zero. Total is the stock at retail price.
            strSql.Append("isnull(sum(k.Qty),0) as Qty,case when sum(k.Qty)<>0 then sum(k.AveTotal)/sum(k.Qty) else 0 end as Price,");
            strSql.Append("isnull(sum(k.AveTotal),0) as AveTotal,p.RetailPrice,isnull(sum(k.Qty*k.RetailPrice),0) as Total");
            // The join is on a prefix, so a class row sums the stock of every product under it,
            // and class '00001' takes '0000100001' and '0000100002'. The StockWhere terms sit in
            // the join condition, so warehouses outside the filters zero the figures instead of
            // dropping the product. A product without stock still appears with Qty 0.
            strSql.Append(" from PType p left join Stock_HH k on k.PTypeID_ like p.PTypeID_+'%' and" + StockWhere);
            strSql.Append(" where isnull(p.Deleted,0)=0 and (@PTypeID_='' or p.PTypeID_ like @PTypeID_+'%') and ");
            // In linear mode only rows without children (Sonnum 0) under SortID are kept;
            // otherwise the direct children of SortID, classes and products alike.
            strSql.Append(linear ? "isnull(p.Sonnum,0)=0 and (@SortID='00000' or p.PTypeID_ like @SortID+'%')" : "p.ParID_=@SortID");
            strSql.Append(" group by p.UserCode,p.PTypeID_,p.ParID_,p.Sonnum,p.Standard,p.Type,p.PTypeName,p.BarCode,p.Unit,p.Unit1,p.RetailPrice order by p.PTypeID_");
            return Query(DbName, strSql.ToString(), new[] { "@SortID", "@KTypeID_", "@PTypeID_", "@STypeID_" }, Root(SortID), KTypeID_, PTypeID_, STypeID_);
        }

        /// <summary>
        /// 分仓库、颜色、尺码的库存行 of the products under SortID
        /// </summary>
        private static DataSet StockArea(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string CargoID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select k.PTypeID_,p.PTypeName,k.KTypeID_,t.FullName as KTypeName,p.Unit,k.Qty,case when k.Qty<>0 then k.AveTotal/k.Qty else 0 end as Price,");
            // The barcode of the exact colour and size from Material is used, with trailing spaces
            // trimmed; without such a row the product's own barcode is used.
            strSql.Append("k.Qty*k.RetailPrice as Total,p.Standard as PStandard,p.Type as PType,p.ParID_,p.Sonnum,isnull(rtrim(m.BarCode),p.BarCode) as BarCode,");
            strSql.Append("k.ColorID,c.ColorName,k.SizeID as SizeId,s.SizeName,k.AveTotal,k.RetailPrice");
            // Stock_HH drives the query with an inner join to PType, so rows are listed as stored
            // rather than summed, and a product without any stock row does not appear.
            strSql.Append(" from Stock_HH k inner join PType p on p.PTypeID_=k.PTypeID_ left join KType t on t.KTypeID_=k.KTypeID_");
            strSql.Append(" left join Material m on m.PTypeID_=k.PTypeID_ and m.ColorID=k.ColorID and m.SizeId=k.SizeID");
            strSql.Append(" left join Color c on c.ColorID=k.ColorID left join Size s on s.SizeId=k.SizeID");
            strSql.Append(" where (@SortID='00000' or k.PTypeID_ like @SortID+'%') and (@PTypeID_='' or k.PTypeID_ like @PTypeID_+'%') and" + StockWhere);
            strSql.Append(" and (@CargoID='' or k.CargoID=@CargoID) order by k.PTypeID_,k.KTypeID_,k.ColorID,k.SizeID");
            return Query(DbName, strSql.ToString(), new[] { "@SortID", "@KTypeID_", "@PTypeID_", "@STypeID_", "@CargoID" }, Root(SortID), KTypeID_, PTypeID_, STypeID_, CargoID);
        }

        /// <summary>
        /// 库存明细表: the posted stock moves (VchTypes.StockMode) in the period, BeforeData the quantity before it
        /// </summary>
        public DataSet GetStockDetailReport(string EditionName, string DbName, string SortID, string BeginDate, string EndDate,
            string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string CountNub, string UserId)
        {
            // moves holds the from and filter text once. It serves as the BeforeData subquery,
            // where its aliases shadow the outer ones, and, with the product and store joins
            // spliced in, as the main from. Replace changes every " where ", so a second one
            // inside moves would receive the joins as well.
            string moves = " from BillDetail d inner join BillIndex b on b.Vchcode=d.Vchcode inner join VchTypes v on v.VchType=b.VchType"
                + " where b.Draft=0 and v.StockMode<>0 and (@PTypeID_='' or d.PTypeID_ like @PTypeID_+'%') and (@KTypeID_='' or d.KTypeID_=@KTypeID_)"
                + " and (@BTypeID_='' or b.BTypeID_=@BTypeID_) and (@ETypeID_='' or b.ETypeID_=@ETypeID_) and (@STypeID_='' or b.STypeID_ like @STypeID_+'%')";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.Vchcode as BillNumberId,convert(varchar(10),b.Date_,120) as BillDate,b.VchType as BillTypeID,b.VchType as BillType,v.VchName as BillName,");
            // A line counts as received (Rqty) when its type's StockMode is positive and as issued
            // (Cqty) when it is negative; moves already excludes StockMode 0.
            strSql.Append("case when v.StockMode>0 then d.Qty else 0 end as Rqty,case when v.StockMode<0 then d.Qty else 0 end as Cqty,d.Price as CostPrice,b.Number as BillCode,");
            strSql.Append("d.Comment,d.PTypeID_ as Ptypeid,p.UserCode as PuserCode,p.FullName as Pfullname,b.STypeID_ as Stypeid,s.UserCode as Susercode,");
            strSql.Append("p.Standard as PStandard,p.Type as PType,s.FullName as Sfullname,");
            // The subquery is not tied to the outer row, so every row carries the same figure: the
            // net signed quantity of all matching moves dated on a day before BeginDate. With
            // BeginDate empty, the @BeginDate<>'' term makes it 0.
            strSql.Append("(select isnull(sum(d.Qty*v.StockMode),0)" + moves + " and @BeginDate<>'' and datediff(day,b.Date_,convert(datetime,@BeginDate,120))>0) as BeforeData");
            strSql.Append(moves.Replace(" where ", " left join PType p on p.PTypeID_=d.PTypeID_ left join SType s on s.STypeID_=b.STypeID_ where "));
            // datediff by day makes both ends inclusive whatever the time of day.
            strSql.Append(" and (@BeginDate='' or datediff(day,convert(datetime,@BeginDate,120),b.Date_)>=0) and (@EndDate='' or datediff(day,b.Date_,convert(datetime,@EndDate,120))>=0)");
            strSql.Append(" order by b.Date_,b.Vchcode");
            return Query(DbName, strSql.ToString(), new[] { "@BeginDate", "@EndDate", "@PTypeID_", "@BTypeID_", "@ETypeID_", "@KTypeID_", "@STypeID_" },
                BeginDate, EndDate, PTypeID_, BTypeID_, ETypeID_, KTypeID_, STypeID_);
        }

        /// <summary>
        /// 库存列表: the products and classes whose parent is SortID
        /// </summary>
        public DataSet GetList(string EditionName, string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string CountNub)
        {
            return Stock(DbName, false, SortID, KTypeID_, PTypeID_, STypeID_);
        }

        /// <summary>
        /// 往来账余额统计: stock quantity and retail value, the accounts' balance, receivables and payables
        /// </summary>
        public DataSet GetStockARTotalReport(string EditionName, string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            string bills = " from BillIndex where Draft=0 and (@STypeID_='' or STypeID_ like @STypeID_+'%')";
            StringBuilder strSql = new StringBuilder();
            // Quantity and retail value follow the warehouse and store filters, while AccountTotal
            // sums every undeleted account and ignores both.
            strSql.Append("select (select isnull(sum(k.Qty),0) from Stock_HH k where" + StockWhere + ") as Qty,");
            strSql.Append("(select isnull(sum(k.Qty*k.RetailPrice),0) from Stock_HH k where" + StockWhere + ") as Total,");
            strSql.Append("(select isnull(sum(Total),0) from AType where isnull(Deleted,0)=0) as AccountTotal,");
            // ARTotal and APTotal are summed over the store's posted bills of all dates, and the
            // warehouse filter does not reach them.
            strSql.Append("(select isnull(sum(ARTotal),0)" + bills + ") as ARTotal,(select isnull(sum(APTotal),0)" + bills + ") as APTotal");
            return Query(DbName, strSql.ToString(), new[] { "@STypeID_", "@KTypeID_" }, stypeid, KTypeID_);
        }

        /// <summary>
        /// 销售统计信息（首页）: posted sales less returns in the period, receipts, payments and the gross profit at average cost
        /// </summary>
        public DataSet GetSaleTotalReport(string EditionName, string DbName, string stypeid, string BeginDate, string EndDate)
        {
            string bills = " where b.Draft=0 and (@STypeID_='' or b.STypeID_ like @STypeID_+'%') and (@BeginDate='' or datediff(day,convert(datetime,@BeginDate,120),b.Date_)>=0)"
                + " and (@EndDate='' or datediff(day,b.Date_,convert(datetime,@EndDate,120))>=0)";
            // A sale bill counts +1, a return -1 and any other type 0. SaleQty and SaleTotal are
            // therefore net of returns, while other bills drop out of them.
            string sign = "case when b.VchType in " + SaleTypes + " then 1 when b.VchType in " + ReturnTypes + " then -1 else 0 end";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select isnull(sum(case when b.VchType in " + SaleTypes + " then 1 else 0 end),0) as SaleCount,isnull(sum(" + sign + "*b.Qty),0) as SaleQty,");
            // A negative ARTotal on a bill that is not a return counts as money received, so
            // ARTotal -300 adds 300 to CollectionTotal. A negative APTotal on any type counts the
            // same way toward PayTotal.
            strSql.Append("isnull(sum(" + sign + "*b.Total),0) as SaleTotal,isnull(sum(case when b.VchType not in " + ReturnTypes + " and b.ARTotal<0 then -b.ARTotal else 0 end),0) as CollectionTotal,");
            strSql.Append("isnull(sum(case when b.APTotal<0 then -b.APTotal else 0 end),0) as PayTotal,");
            // Cost is each line's net quantity times the product's current average cost over all
            // warehouses. nullif turns a zero stock quantity into null, and isnull then costs that
            // product at 0. For example, 10 units sold for 500 of a product whose stock holds
            // AveTotal 600 over 20 units give a cost of 300 and a profit of 200.
            strSql.Append("isnull(sum(" + sign + "*b.Total),0)-(select isnull(sum(" + sign + "*d.Qty*isnull((select sum(k.AveTotal)/nullif(sum(k.Qty),0) from Stock_HH k where k.PTypeID_=d.PTypeID_),0)),0)");
            // The same bills text filters the subquery's b and the outer BillIndex b with the same
            // three parameters, so profit and totals cover one set of bills.
            strSql.Append(" from BillDetail d inner join BillIndex b on b.Vchcode=d.Vchcode" + bills + ") as SaleProfit from BillIndex b" + bills);
            return Query(DbName, strSql.ToString(), new[] { "@STypeID_", "@BeginDate", "@EndDate" }, stypeid, BeginDate, EndDate);
        }

        /// <summary>
        /// 库存列表膨胀方式: every product under SortID
        /// </summary>
        public DataSet GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string CountNub, string UserId, string DbName)
        {
            return Stock(DbName, true, SortID, KTypeID_, PTypeID_, STypeID_);
        }

        /// <summary>
        /// 获取库位的返回信息: the stock held at each storage location (Cargo) of a warehouse
        /// </summary>
        public DataSet GetStockCargoReport(string EditionName, string DbName, string KTypeID_, string CountNub, string LoginID, string CargoID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select k.CargoID,g.CargoName,k.PTypeID_,p.UserCode as PTypeCode,p.PTypeName,p.Standard,p.Type,p.Area,p.PerMitNo,k.Qty,p.Unit");
            strSql.Append(" from Stock_HH k inner join Cargo g on g.CargoID=k.CargoID and g.KTypeID_=k.KTypeID_ inner join PType p on p.PTypeID_=k.PTypeID_");
            strSql.Append(" where (@KTypeID_='' or k.KTypeID_=@KTypeID_) and (@CargoID='' or k.CargoID=@CargoID) order by k.CargoID,k.PTypeID_");
            return Query(DbName, strSql.ToString(), new[] { "@KTypeID_", "@CargoID" }, KTypeID_, CargoID);
        }

        /// <summary>
        /// 库存列表分颜色尺码（按数量）
        /// </summary>
        public DataSet GetStockAreaReport(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string CountNub, string UserId, string DbName, string CargoID)
        {
            return StockArea(DbName, SortID, KTypeID_, PTypeID_, STypeID_, CargoID);
        }

        public DataSet GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string CountNub, string LoginID, string DbName)
        {
            // This is the same query as GetStockAreaReport with no storage-location filter.
            return StockArea(DbName, SortID, KTypeID_, PTypeID_, STypeID_, null);
        }

        /// <summary>
        /// 下年库存列表: the stock as it stands (Stock_HH)
        /// </summary>
        public DataSet GetXNStockReport(string EditionName, string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string CountNub, string UserId)
        {
            // This runs the same query as GetList, on the stock held in Stock_HH now.
            return Stock(DbName, false, SortID, KTypeID_, PTypeID_, STypeID_);
        }

        public DataSet GetXNStockAreaReport(string EditionName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string CountNub, string LoginID, string DbName)
        {
            return StockArea(DbName, SortID, KTypeID_, PTypeID_, STypeID_, null);
        }

        /// <summary>
        /// 计划客户 (VisitPlan) of the employee named ename (empty: all) on the day edate, status 1 once visited
        /// </summary>
        private static DataSet Planned(string DbName, string ename, string edate, int status)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select p.Num,p.BillNumberID,p.BillDate,p.LoginID,p.LoginName,p.Name,p.Comment,p.BTypeID,b.UserCode,b.FullName,b.Address,p.LodeId,p.Sort,p.status");
            // A datediff by day equal to 0 keeps the plans of the calendar day edate, whatever
            // their time.
            strSql.Append(" from VisitPlan p left join BType b on b.BTypeID_=p.BTypeID where datediff(day,p.BillDate,convert(datetime,@edate,120))=0");
            // An empty ename lists all employees; otherwise the name must equal LoginName exactly.
            strSql.Append(" and (@ename='' or p.LoginName=@ename) and p.status=@status order by p.BillDate,p.LoginID,p.BillNumberID,p.Sort");
            return Query(DbName, strSql.ToString(), new[] { "@ename", "@edate", "@status" }, ename, edate, status.ToString());
        }

        /// <summary>
        /// 已拜访: the planned customers the employee ename has visited on edate
        /// </summary>
        public DataSet GetXuyifang(string EditionName, string ename, string edate, string CountNub, string DbName)
        {
            return Planned(DbName, ename, edate, 1);
        }

        /// <summary>
        /// 未拜访: the planned customers the employee ename has not visited yet on edate
        /// </summary>
        public DataSet GetWeifang(string EditionName, string ename, string edate, string CountNub, string DbName)
        {
            return Planned(DbName, ename, edate, 0);
        }

        /// <summary>
        /// 往来单位的应收、应付 (posted bills of the store, BNum a part of the code or name)
        /// </summary>
        private static DataSet BTypeTotal(string DbName, bool linear, string STypeID_, string BTypeID_, string BNum)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.BTypeID_,b.ParID_,isnull(b.Sonnum,0) as Sonnum,b.FullName as BTypeName,isnull(sum(i.ARTotal),0) as ARTotal,isnull(sum(i.APTotal),0) as APTotal");
            // Bills join by prefix, so a class row totals the receivables and payables of every
            // partner under it. The left join keeps partners without bills at 0.
            strSql.Append(" from BType b left join BillIndex i on i.BTypeID_ like b.BTypeID_+'%' and i.Draft=0 and (@STypeID_='' or i.STypeID_ like @STypeID_+'%')");
            // BNum matches anywhere in the code or the name, so 'ab' finds both 'xab' and 'abc'.
            strSql.Append(" where isnull(b.Deleted,0)=0 and (@BNum='' or b.UserCode like '%'+@BNum+'%' or b.FullName like '%'+@BNum+'%') and ");
            strSql.Append(linear ? "isnull(b.Sonnum,0)=0 and (@BTypeID_='00000' or b.BTypeID_ like @BTypeID_+'%')" : "b.ParID_=@BTypeID_");
            strSql.Append(" group by b.BTypeID_,b.ParID_,b.Sonnum,b.FullName order by b.BTypeID_");
            return Query(DbName, strSql.ToString(), new[] { "@STypeID_", "@BTypeID_", "@BNum" }, STypeID_, Root(BTypeID_), BNum);
        }

        /// <summary>
        /// 往来账目统计表: the partners and classes whose parent is BTypeID_
        /// </summary>
        public DataSet GetBTypeAPTotalReport(string EditionName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum, string DbName)
        {
            return BTypeTotal(DbName, false, STypeID_, BTypeID_, BNum);
        }

        /// <summary>
        /// 往来账目统计表 膨胀方式: every partner under BTypeID_
        /// </summary>
        public DataSet GetBTypeAPTotalLinerReport(string EditionName, string stypeid_, string BTypeID_, int j, string CountNub, string UserId, string DbName)
        {
            return BTypeTotal(DbName, true, stypeid_, BTypeID_, null);
        }

        /// <summary>
        /// 往来单位的账目: the posted bills of partner BTypeID_ in the period that change column (ARTotal or
        /// APTotal), sign -1 for the reversed view; Addtotal the increase, Rectotal the decrease, Nystotal
        /// the balance after the bill, BeforeData the balance before the period
        /// </summary>
        private static DataSet BTypeDetail(string DbName, string column, int sign, string STypeID_, string BeginDate, string EndDate, string BTypeID_)
        {
            // column and sign come from the four callers in this class as 'ARTotal' or 'APTotal'
            // and 1 or -1, giving for example -1*isnull(i.ARTotal,0) for the reversed receivable.
            string amount = sign + "*isnull(i." + column + ",0)";
            string before = "(select isnull(sum(" + sign + "*o." + column + "),0) from BillIndex o where o.BTypeID_=i.BTypeID_ and o.Draft=0 and (@STypeID_='' or o.STypeID_ like @STypeID_+'%')";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select i.Vchcode as BillNumberId,convert(varchar(10),i.Date_,120) as BillDate,i.STypeID_ as STypeID,b.UserCode,b.FullName,i.Number as BillCode,");
            strSql.Append("i.VchType as BillType,v.VchName as BillName,i.Summary as Comment,i.BTypeID_ as BtypeId,case when " + amount + ">0 then " + amount + " else 0 end as Addtotal,");
            // Nystotal sums the partner's bills of earlier days plus those of the same day up to
            // this Vchcode, this bill included, counted from the first bill and not from
            // BeginDate. Amounts of 100 on Vchcode 5 and -40 on Vchcode 7 of one day give 100 and
            // then 60.
            strSql.Append("case when " + amount + "<0 then -(" + amount + ") else 0 end as Rectotal," + before + " and (datediff(day,o.Date_,i.Date_)>0 or datediff(day,o.Date_,i.Date_)=0 and o.Vchcode<=i.Vchcode)) as Nystotal,");
            // BeforeData takes the bills of days before BeginDate and is 0 when BeginDate is
            // empty.
            strSql.Append(before + " and @BeginDate<>'' and datediff(day,o.Date_,convert(datetime,@BeginDate,120))>0) as BeforeData");
            strSql.Append(" from BillIndex i inner join BType b on b.BTypeID_=i.BTypeID_ left join VchTypes v on v.VchType=i.VchType");
            // Only bills that move the chosen column are listed, while the running sums above
            // count all of the partner's posted bills in the store; the others add 0.
            strSql.Append(" where i.Draft=0 and i.BTypeID_=@BTypeID_ and isnull(i." + column + ",0)<>0 and (@STypeID_='' or i.STypeID_ like @STypeID_+'%')");
            strSql.Append(" and (@BeginDate='' or datediff(day,convert(datetime,@BeginDate,120),i.Date_)>=0) and (@EndDate='' or datediff(day,i.Date_,convert(datetime,@EndDate,120))>=0)");
            strSql.Append(" order by i.Date_,i.Vchcode");
            return Query(DbName, strSql.ToString(), new[] { "@STypeID_", "@BeginDate", "@EndDate", "@BTypeID_" }, STypeID_, BeginDate, EndDate, BTypeID_);
        }

        /// <summary>
        /// 往来单位-应收帐款
        /// </summary>
        public DataSet GetReceivableList(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            return BTypeDetail(DbName, "ARTotal", 1, STypeID_, BeginDate, EndDate, BTypeID_);
        }

        /// <summary>
        /// 往来单位-应付帐款
        /// </summary>
        public DataSet GetPayableListReport(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            return BTypeDetail(DbName, "APTotal", 1, STypeID_, BeginDate, EndDate, BTypeID_);
        }

        /// <summary>
        /// 往来单位-应收帐款反向
        /// </summary>
        public DataSet GetReceivableListfz(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            // With sign -1, Addtotal and Rectotal swap places and both balances change sign
            // compared with GetReceivableList.
            return BTypeDetail(DbName, "ARTotal", -1, STypeID_, BeginDate, EndDate, BTypeID_);
        }

        /// <summary>
        /// 往来单位-应付帐款反向
        /// </summary>
        public DataSet GetPayableListfz(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            return BTypeDetail(DbName, "APTotal", -1, STypeID_, BeginDate, EndDate, BTypeID_);
        }
    }
}
