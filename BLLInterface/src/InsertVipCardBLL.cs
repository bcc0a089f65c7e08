using Model;
using System.Data.SqlClient;

namespace BLL.Interface
{
    /// <summary>
    /// 类InsertVipCardBLL 的摘要说明
    /// </summary>
    public class InsertVipCardBLL
    {
        /// <summary>
        /// 创建会员
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="back"></param>
        /// <returns></returns>
        public string InsertVipCard(string DbName, string EditionName, InsertVip back)
        {
            // Each call creates its own data-access object, and the string it returns goes back to
            // the caller unchanged.
            DBUtility.PhoneInterface.InsertVipCardDAL dal = new DBUtility.PhoneInterface.InsertVipCardDAL();
            return dal.InsertVipCard(DbName, EditionName, back);
        }

    }
}
