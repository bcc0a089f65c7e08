/*
 * Checks an accounting bill in BillIndex, named by its bill type and voucher code, before a
 * customer stock bill is made from it. It asks whether the bill exists, whether a stock bill
 * already names it in OrderCode, and whether it is posted. Each check builds a fresh parameter
 * pair through BillParameters. Each then compares the count text returned by the inherited Scalar
 * with "0".
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:belrator_cusstock (客户库存单表头), the header of Belrator_CusCard on its own table; a stock
    /// bill names the accounting bill (BillIndex) it is made from in OrderCode
    /// </summary>
    public class belrator_cusstock : Belrator_CusCard<Model.belrator_cusstock>
    {
        /// <summary>
        /// All header rows go to the belrator_cusstock table named here.
        /// </summary>
        public belrator_cusstock()
            : base("belrator_cusstock")
        { }

        /// <summary>
        /// A new array is built per call because one SqlParameter can sit in only one
        /// SqlParameterCollection at a time.
        /// </summary>
        private static SqlParameter[] BillParameters(string billtypeid, string vchcode)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@billtypeid", SqlDbType.NVarChar,50),
                    new SqlParameter("@vchcode", SqlDbType.NVarChar,50)};
            parameters[0].Value = billtypeid;
            parameters[1].Value = vchcode;
            return parameters;
        }

        /// <summary>
        /// 账套中是否有该单据(单据类型 billtypeid, vchcode)
        /// </summary>
        public bool ifztExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            // A count of "2" still gives true.
            return Scalar(DbName, "select count(1) from BillIndex where VchType=@billtypeid and Vchcode=@vchcode", BillParameters(billtypeid, vchcode)) != "0";
        }

        /// <summary>
        /// 该单据是否已经生成过客户库存单
        /// </summary>
        public bool ifusedExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            // OrderCode is matched on vchcode alone; the exists clause adds the bill type.
            return Scalar(DbName, "select count(1) from belrator_cusstock where OrderCode=@vchcode and exists (select 1 from BillIndex where VchType=@billtypeid and Vchcode=@vchcode)",
                BillParameters(billtypeid, vchcode)) != "0";
        }

        /// <summary>
        /// 该单据是否已经过账
        /// </summary>
        public bool ifoverExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            // Only rows with Draft = 0 are counted, so a draft bill gives false.
            return Scalar(DbName, "select count(1) from BillIndex where VchType=@billtypeid and Vchcode=@vchcode and Draft=0", BillParameters(billtypeid, vchcode)) != "0";
        }
    }
}
