/*
 * Answers two yes-or-no questions about a phone bill in the account set DbName. Both go through
 * Any, which counts matching rows with the bill number and type as parameters. IfEXistsBillcode
 * asks whether the bill is already posted, and ifDataTrue asks whether its data can be posted; the
 * editionname arguments choose nothing.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:BillPosting (单据登记)
    /// </summary>
    public class BillPosting
    {
        public BillPosting()
        { }

        private static bool Any(string DbName, string sql, string billnumberid, string billtypeid)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@billnumberid", SqlDbType.NVarChar,50),
                    new SqlParameter("@billtypeid", SqlDbType.NVarChar,50)};
            parameters[0].Value = billnumberid;
            parameters[1].Value = billtypeid;
            return System.Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// 单据是否已经登记到账套 (by its phone bill number and type)
        /// </summary>
        public bool IfEXistsBillcode(string DbName, string editionname, string billnumberid, string billtypeid)
        {
            return Any(DbName, "select count(1) from sfVchOrderG g inner join BillIndex b on b.Vchcode=g.Vchcode where g.BillNumberID=@billnumberid and b.VchType=@billtypeid",
                billnumberid, billtypeid);
        }

        /// <summary>
        /// 单据数据是否正确: the bill has lines, and every line's product is in PType
        /// </summary>
        public bool ifDataTrue(string DbName, string editionname, string billnumberid, string BillTypeID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_BillIndex a where a.BillNumberID=@billnumberid and a.BillTypeID=@billtypeid");
            strSql.Append(" and exists (select 1 from Belrator_BillIndex_List l where l.BillNumberID=a.BillNumberID)");
            // Example: a bill with three lines, one of whose PTypeID_ is missing from PType, fails
            // this clause, so the count is 0 and the answer false; a bill with no lines already
            // fails the clause before it.
            strSql.Append(" and not exists (select 1 from Belrator_BillIndex_List l where l.BillNumberID=a.BillNumberID and l.PTypeID_ not in (select PTypeID_ from PType))");
            return Any(DbName, strSql.ToString(), billnumberid, BillTypeID);
        }
    }
}
