/*
 * Keeps the time-limited promotion bill: its header in Belrator_PromoRule, its product, customer,
 * employee and store scopes in the Belrator_Promo*config tables, and its gift lines through
 * RenrevexDAL.Belrator_PromoRule_list. It also runs the tree queries that customers, employees and
 * stores are picked from. Private helpers build the SQL: TypeList reads the BType, EType and SType
 * trees, AddScope and DeleteLine add and remove scope rows, and Exists checks the header table.
 * Every scope and line row hangs off the header's BillNumberID. Del clears them so they can be
 * written again, and DelAll removes the header as well.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:belrator_timepromotion 限时促销: the rule, its scopes and gift lines, and the
    /// customer, employee and store trees (BType, EType, SType) they are chosen from.
    /// </summary>
    public class belrator_timepromotion : Belrator_PromotionData
    {
        /// <summary>
        /// Gift lines are added and deleted through this object rather than by SQL in this class.
        /// </summary>
        private readonly RenrevexDAL.Belrator_PromoRule_list list = new RenrevexDAL.Belrator_PromoRule_list();

        public belrator_timepromotion()
        { }

        /// <summary>
        /// NVarChar with no size given, built by the base class's Parameter.
        /// </summary>
        private static SqlParameter Text(string name, string value)
        {
            return Parameter(name, SqlDbType.NVarChar, value);
        }

        /// <summary>
        /// count(1) always returns exactly one row, even when nothing matches, so Rows[0][0]
        /// exists. The where text is put in as written and must name the one parameter given.
        /// </summary>
        private static bool Exists(string where, SqlParameter parameter)
        {
            return Convert.ToInt32(util.GetResultBySql("select count(1) from Belrator_PromoRule where " + where, parameter).Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// Nub goes in as an Int parameter, while the table name is put into the text. The result
        /// is true only when a row was removed.
        /// </summary>
        private static bool DeleteLine(string table, string Nub)
        {
            return util.FastSql("delete from " + table + " where Nub=@Nub", Parameter("@Nub", SqlDbType.Int, Nub)) > 0;
        }

        /// <summary>
        /// The three scope tables differ only in the ID column, so one statement shape serves all
        /// three; kind is stored in Type.
        /// </summary>
        private static int AddScope(string table, string column, string id, string typeid, string kind)
        {
            return Insert("insert into " + table + "(BillNumberID," + column + ",Type) values (@BillNumberID,@TypeID,@Type)",
                Parameter("@BillNumberID", SqlDbType.Int, id), Text("@TypeID", typeid), Text("@Type", kind));
        }

        /// <summary>
        /// 类型树: the live rows of BType, EType or SType that meet the condition
        /// </summary>
        private static DataTable TypeList(string table, string where, params SqlParameter[] parameters)
        {
            // The table name also forms the ID column, so "BType" selects BTypeID_. A null Deleted
            // counts as 0, so those rows are listed as live. Rows are ordered by UserCode.
            return util.GetResultBySql("select " + table + "ID_,ParID_,UserCode,FullName,Sonnum from " + table + " where isnull(Deleted,0)=0 and " + where + " order by UserCode", parameters).Tables[0];
        }

        /// <summary>
        /// 模糊条件: type "0" searches the code, any other the name
        /// </summary>
        private static string Mohu(string type)
        {
            // The text stays a parameter and is wrapped in wildcards by SQL. For example, type "0"
            // with typetext "A1" matches codes containing A1, and type "1" searches names instead.
            return (type == "0" ? "UserCode" : "FullName") + " like '%'+@typetext+'%'";
        }

        /// <summary>
        /// 客户在时间段内适用的促销单
        /// </summary>
        public DataTable GetSaleData(string editionname, string starttime, string endtime, string btypeid)
        {
            // Only the customer and the two times are passed to the base query; every other filter
            // is left empty.
            return GetPrmnotionData("", btypeid, "", "", "", "", "", starttime, endtime);
        }

        /// <summary>
        /// 商品的单位
        /// </summary>
        public DataTable GetPtypeUnit(string ptypeid)
        {
            return util.GetResultBySql("select PTypeID_,UnitID_,UnitName,UnitRate from PtypeUnits where PTypeID_=@PTypeID_ order by UnitID_", Text("@PTypeID_", ptypeid)).Tables[0];
        }

        /// <summary>
        /// Hands the gift line model to the list object unchanged.
        /// </summary>
        public int Add_Belrator_PromoRule_list(Model.Belrator_PromoRule_list model)
        {
            return list.Add_Belrator_PromoRule_list(model);
        }

        /// <summary>
        /// 删除促销单和它的范围、赠品
        /// </summary>
        public bool DelAll(string billid)
        {
            // Child rows go first, and Del's result is ignored. The return value therefore
            // reflects only the header: false when no bill has that ID.
            Del(billid);
            return util.FastSql("delete from Belrator_PromoRule where BillNumberID=@BillNumberID", Parameter("@BillNumberID", SqlDbType.Int, billid)) > 0;
        }

        /// <summary>
        /// 删除促销单的范围和赠品 (before they are saved again)
        /// </summary>
        public bool Del(string billid)
        {
            StringBuilder strSql = new StringBuilder();
            // One batch deletes from all five tables, with every statement sharing the single
            // @BillNumberID parameter.
            foreach (string table in new[] { "Belrator_PromoPconfig", "Belrator_PromoBconfig", "Belrator_PromoEconfig", "Belrator_PromoSconfig", "Belrator_PromoRule_list" })
            {
                strSql.Append("delete from " + table + " where BillNumberID=@BillNumberID;");
            }
            return util.FastSql(strSql.ToString(), Parameter("@BillNumberID", SqlDbType.Int, billid)) > 0;
        }

        /// <summary>
        /// 最大单据编号
        /// </summary>
        public DataTable GetMaxBIllcode()
        {
            // Over an empty table, max still returns one row, holding DBNull.
            return util.GetResultBySql("select max(BillCode) as BillCode from Belrator_PromoRule").Tables[0];
        }

        /// <summary>
        /// 今天录入的最大单据编号
        /// </summary>
        public DataTable GetMaxttBIllcode()
        {
            // datediff by day is 0 when BillDate falls on the server's current calendar day,
            // whatever its time.
            return util.GetResultBySql("select max(BillCode) as BillCode from Belrator_PromoRule where datediff(day,BillDate,getdate())=0").Tables[0];
        }

        /// <summary>
        /// 该编号的促销单今天有效
        /// </summary>
        public bool iftimeexists(string billcode)
        {
            // Compares whole days, so times are ignored. A bill from StartDate's day through
            // EndDate's day counts on both end days, for example one that starts later today.
            return Exists("BillCode=@BillCode and datediff(day,StartDate,getdate())>=0 and datediff(day,getdate(),EndDate)>=0", Text("@BillCode", billcode));
        }

        public bool ifexistsname(string billname)
        {
            // An exact match on the name, used to test whether a name is taken.
            return Exists("BillName=@BillName", Text("@BillName", billname));
        }

        public bool ifexists(string billcode)
        {
            return Exists("BillCode=@BillCode", Text("@BillCode", billcode));
        }

        /// <summary>
        /// 增加促销商品, 返回行号
        /// </summary>
        public int Add_Pconfig(string id, string ptypeid, string unitid, string unitname, string price, string comment, string QTY)
        {
            // Price and QTY are sent as text like the other fields; only BillNumberID goes as Int.
            return Insert("insert into Belrator_PromoPconfig(BillNumberID,PTypeID_,Unitid,Unitname,Price,QTY,Comment) values (@BillNumberID,@PTypeID_,@Unitid,@Unitname,@Price,@QTY,@Comment)",
                Parameter("@BillNumberID", SqlDbType.Int, id), Text("@PTypeID_", ptypeid), Text("@Unitid", unitid), Text("@Unitname", unitname),
                Text("@Price", price), Text("@QTY", QTY), Text("@Comment", comment));
        }

        public int Add_Bconfig(string id, string Btypeid, string type)
        {
            return AddScope("Belrator_PromoBconfig", "BTypeID_", id, Btypeid, type);
        }

        /// <summary>
        /// 分类下的客户
        /// </summary>
        public DataTable GetCustomerByid(string editionname, string custypeid)
        {
            // Sonnum=0 keeps leaf rows, meaning the customers themselves, and only direct children
            // of custypeid are listed.
            return TypeList("BType", "ParID_=@ParID_ and Sonnum=0", Text("@ParID_", custypeid));
        }

        /// <summary>
        /// 分类下的客户分类
        /// </summary>
        public DataTable GetCustomerByidOther(string editionname, string custypeid)
        {
            // Sonnum>0 keeps the child rows that have children of their own, the categories.
            return TypeList("BType", "ParID_=@ParID_ and Sonnum>0", Text("@ParID_", custypeid));
        }

        public DataTable GetAllEmployeeByid(string editionname, string parid)
        {
            return TypeList("EType", "ParID_=@ParID_ and Sonnum=0", Text("@ParID_", parid));
        }

        public DataTable GetAllEmployeeByidOther(string editionname, string parid)
        {
            return TypeList("EType", "ParID_=@ParID_ and Sonnum>0", Text("@ParID_", parid));
        }

        public int Add_Sconfig(string id, string Stypeid, string type)
        {
            return AddScope("Belrator_PromoSconfig", "STypeID_", id, Stypeid, type);
        }

        public bool pDelete(string Nub)
        {
            return DeleteLine("Belrator_PromoPconfig", Nub);
        }

        public bool eDelete(string Nub)
        {
            return DeleteLine("Belrator_PromoEconfig", Nub);
        }

        public bool CDelete(string Nub)
        {
            return DeleteLine("Belrator_PromoBconfig", Nub);
        }

        public bool sDelete(string Nub)
        {
            return DeleteLine("Belrator_PromoSconfig", Nub);
        }

        public int Add_Econfig(string id, string etypeid, string type)
        {
            return AddScope("Belrator_PromoEconfig", "ETypeID_", id, etypeid, type);
        }

        /// <summary>
        /// 删除一行赠品
        /// </summary>
        public bool Delete(string Nub)
        {
            // Removes a gift line through the list object, not through DeleteLine.
            return list.Delete(Nub);
        }

        private static SqlParameter[] RuleParameters(Model.Belrator_PromoRule model)
        {
            return new[] { Parameter("@BillNumberID", SqlDbType.Int, model.BillNumberID), Text("@BillCode", model.BillCode), Text("@BillName", model.BillName),
                Parameter("@BillDate", SqlDbType.DateTime, model.BillDate), Parameter("@StartDate", SqlDbType.DateTime, model.StartDate),
                Parameter("@EndDate", SqlDbType.DateTime, model.EndDate), Text("@Comment", model.Comment) };
        }

        /// <summary>
        /// 修改促销单表头, 返回修改的行数
        /// </summary>
        public int update_Belrator_PromoRule(Model.Belrator_PromoRule model)
        {
            // Returns the number of rows changed, 0 when no bill has that BillNumberID.
            return util.FastSql("update Belrator_PromoRule set BillCode=@BillCode,BillName=@BillName,BillDate=@BillDate,StartDate=@StartDate,EndDate=@EndDate,Comment=@Comment where BillNumberID=@BillNumberID",
                RuleParameters(model));
        }

        /// <summary>
        /// 增加促销单表头, 返回单据ID
        /// </summary>
        public int Add_Belrator_PromoRule(Model.Belrator_PromoRule model)
        {
            // BillNumberID is not in the column list, so its value in the model plays no part
            // here.
            return Insert("insert into Belrator_PromoRule(BillCode,BillName,BillDate,StartDate,EndDate,Comment) values (@BillCode,@BillName,@BillDate,@StartDate,@EndDate,@Comment)",
                RuleParameters(model));
        }

        /// <summary>
        /// 该门店和它下面的门店
        /// </summary>
        public DataTable GetAllStockBymohuid(string editionname, string typeid)
        {
            // Matches every STypeID_ that starts with typeid, typeid itself included. An empty
            // typeid makes the pattern '%' and lists every live store.
            return TypeList("SType", "STypeID_ like @STypeID_+'%'", Text("@STypeID_", typeid));
        }

        public DataTable GetAllStockByid(string editionname, string typeid)
        {
            return TypeList("SType", "ParID_=@ParID_ and Sonnum=0", Text("@ParID_", typeid));
        }

        public DataTable GetAllStockByidOther(string editionname, string typeid)
        {
            return TypeList("SType", "ParID_=@ParID_ and Sonnum>0", Text("@ParID_", typeid));
        }

        /// <summary>
        /// 分类下的门店, those matching typetext when it is given
        /// </summary>
        public DataTable GetAllStock(string type, string typetext, string editionname, string parid)
        {
            // With an empty typetext there is no code or name filter and @typetext goes unused;
            // leaves and categories are both returned.
            return TypeList("SType", "ParID_=@ParID_" + (string.IsNullOrEmpty(typetext) ? "" : " and " + Mohu(type)), Text("@ParID_", parid), Text("@typetext", typetext));
        }

        public DataTable GetoneeEmployee(string editionname, string typeid)
        {
            // Returns at most the one employee with that ID, and nothing when that row is marked
            // deleted.
            return TypeList("EType", "ETypeID_=@ETypeID_", Text("@ETypeID_", typeid));
        }

        /// <summary>
        /// 分类下符合条件的门店
        /// </summary>
        public DataTable GetStockByWhere(string editionname, string type, string typetext, string parid)
        {
            // Unlike GetAllStock, the like filter is always applied. An empty typetext gives '%%',
            // which matches every non-null code or name.
            return TypeList("SType", "ParID_=@ParID_ and Sonnum=0 and " + Mohu(type), Text("@ParID_", parid), Text("@typetext", typetext));
        }

        public DataTable GetAllEmployee(string editionname, string parid)
        {
            return TypeList("EType", "ParID_=@ParID_", Text("@ParID_", parid));
        }

        public DataTable GetAllmohuEmployee(string editionname, string type, string typetext)
        {
            // No parent condition, so matches come from every level of the employee tree.
            return TypeList("EType", Mohu(type), Text("@typetext", typetext));
        }

        /// <summary>
        /// 全部促销单
        /// </summary>
        public DataTable GetAllPromoInfo()
        {
            // The column list comes from the base class's RuleColumns.
            return util.GetResultBySql("select " + RuleColumns + " from Belrator_PromoRule order by BillCode").Tables[0];
        }
    }
}
