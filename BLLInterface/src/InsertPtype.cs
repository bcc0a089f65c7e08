/*
 * Passes product-list and barcode-update requests straight through to the phone-interface data
 * class and returns its string result unchanged; neither method adds checks or keeps state.
 */
namespace BLL.Interface
{
    /// <summary>
    /// 类InsertPtype 的摘要说明
    /// </summary>
    public class InsertPtype
    {

        public string GetList(string DbName, string BelratorValue)
        {
            // A fresh data-layer object is created on every call, so nothing carries over between
            // requests.
            DBUtility.PhoneInterface.InsertPtype dal = new DBUtility.PhoneInterface.InsertPtype();
            return dal.GetList(DbName, BelratorValue);
        }

        /// <summary>
        /// 8009条码
        /// </summary>
        /// <param name="BelratorValue">8009条码</param>
        /// <returns></returns>
        public string UpdatePtype(string DbName, string BelratorValue)
        {
            DBUtility.PhoneInterface.InsertPtype dal = new DBUtility.PhoneInterface.InsertPtype();
            return dal.UpdatePtype(DbName, BelratorValue);
        }
    }
}
