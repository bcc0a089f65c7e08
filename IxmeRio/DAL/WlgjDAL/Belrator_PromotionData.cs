using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类: the promotion readings that belrator_timepromotion and Belrator_TakeGiftPromotion
    /// share. A promotion is a Belrator_PromoRule row with its scopes (Belrator_PromoPconfig,
    /// Belrator_PromoBconfig, Belrator_PromoEconfig, Belrator_PromoSconfig) and its gift lines
    /// (Belrator_PromoRule_list); a scope without rows leaves that side unrestricted.
    /// </summary>
    public abstract class Belrator_PromotionData
    {
        protected const string RuleColumns = "BillNumberID,BillCode,BillName,BillDate,StartDate,EndDate,Comment";

        protected static SqlParameter Parameter(string name, SqlDbType type, object value)
        {
            SqlParameter parameter = new SqlParameter(name, type);
            parameter.Value = value;
            return parameter;
        }

        /// <summary>
        /// 插入一行, 返回自增编号
        /// </summary>
        protected static int Insert(string sql, params SqlParameter[] parameters)
        {
            return System.Convert.ToInt32(util.GetResultBySql(sql + ";select @@IDENTITY", parameters).Tables[0].Rows[0][0]);
        }

        protected static DataTable Bill(string sql, string billnumberid)
        {
            return util.GetResultBySql(sql, Parameter("@BillNumberID", SqlDbType.Int, billnumberid)).Tables[0];
        }

        /// <summary>
        /// 单据的一种范围 with the code and name from its accounting table
        /// </summary>
        private static DataTable Scope(string scope, string type, string columns, string billnumberid)
        {
            return Bill("select c.Nub,c.BillNumberID,c." + type + "ID_,t.UserCode,t.FullName," + columns + " from " + scope + " c left join " + type
                + " t on t." + type + "ID_=c." + type + "ID_ where c.BillNumberID=@BillNumberID order by c.Nub", billnumberid);
        }

        /// <summary>
        /// 按条件查询促销单: each filter left empty is not applied; a promotion matches a customer,
        /// employee, store or product when it names it or names none of that kind; the promotion's
        /// dates overlap starttime..endtime.
        /// </summary>
        public DataTable GetPrmnotionData(string comment, string cusid, string eid, string sid, string pid, string ludanstartdate, string ludanenddate, string starttime, string endtime)
        {
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("select " + RuleColumns + " from Belrator_PromoRule r where 1=1");
            if (!string.IsNullOrEmpty(comment))
            {
                strSql.Append(" and r.Comment like '%'+@comment+'%'");
                parameters.Add(Parameter("@comment", SqlDbType.NVarChar, comment));
            }
            string[,] scopes = { { "Belrator_PromoBconfig", "BTypeID_", cusid }, { "Belrator_PromoEconfig", "ETypeID_", eid }, { "Belrator_PromoSconfig", "STypeID_", sid }, { "Belrator_PromoPconfig", "PTypeID_", pid } };
            for (int i = 0; i < scopes.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(scopes[i, 2]))
                {
                    string c = "select * from " + scopes[i, 0] + " c where c.BillNumberID=r.BillNumberID";
                    strSql.Append(" and (not exists (" + c + ") or exists (" + c + " and c." + scopes[i, 1] + "=@" + scopes[i, 1] + "))");
                    parameters.Add(Parameter("@" + scopes[i, 1], SqlDbType.NVarChar, scopes[i, 2]));
                }
            }
            string[,] dates = { { "r.BillDate>=", ludanstartdate }, { "r.BillDate<=", ludanenddate }, { "r.EndDate>=", starttime }, { "r.StartDate<=", endtime } };
            for (int i = 0; i < dates.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(dates[i, 1]))
                {
                    strSql.Append(" and " + dates[i, 0] + "@date" + i);
                    parameters.Add(Parameter("@date" + i, SqlDbType.DateTime, dates[i, 1]));
                }
            }
            strSql.Append(" order by r.BillCode");
            return util.GetResultBySql(strSql.ToString(), parameters.ToArray()).Tables[0];
        }

        /// <summary>
        /// 促销单表头
        /// </summary>
        public DataTable GetAllPromotionData(string billnumberid)
        {
            return Bill("select " + RuleColumns + " from Belrator_PromoRule where BillNumberID=@BillNumberID", billnumberid);
        }

        /// <summary>
        /// 促销单的职员范围
        /// </summary>
        public DataTable GetAllPromotionEtypeData(string editionname, string billnumberid)
        {
            return Scope("Belrator_PromoEconfig", "EType", "c.Type", billnumberid);
        }

        /// <summary>
        /// 促销单的门店范围
        /// </summary>
        public DataTable GetAllPromotionStypeData(string editionname, string billnumberid)
        {
            return Scope("Belrator_PromoSconfig", "SType", "c.Type", billnumberid);
        }

        /// <summary>
        /// 促销单的客户范围
        /// </summary>
        public DataTable GetAllPromotionbtypeData(string editionname, string billnumberid)
        {
            return Scope("Belrator_PromoBconfig", "BType", "c.Type", billnumberid);
        }

        /// <summary>
        /// 促销单的商品: unit, price and quantity
        /// </summary>
        public DataTable GetAllPromotionPtypeData(string editionname, string billnumberid)
        {
            return Scope("Belrator_PromoPconfig", "PType", "c.Unitid,c.Unitname,c.Price,c.QTY,c.Comment", billnumberid);
        }
    }
}
