/*
 * Forwards reading, adding and clearing of product-collection rows to the data layer and passes
 * the database name and edition name on every call. Each method builds a new data-layer object, so
 * no state is shared between calls.
 */
using System.Data;

namespace BLL.Interface
{
    /// <summary>
    /// 类Ptype 的摘要说明
    /// </summary>
    public class PtypeCollectionBLL
    {

        public DataTable GetPtypeCollection(string DbName, string EditionName, string strWhere)
        {
            return new DBUtility.PhoneInterface.PtypeCollection().GetPtypeCollection(DbName, EditionName, strWhere);

        }

        public bool AddBelrator_PtypeCollection(string DbName, string EditionName, Model.Belrator_PtypeCollectionEntity model)
        {

            return new DBUtility.PhoneInterface.PtypeCollection().AddBelrator_PtypeCollection(DbName, EditionName, model);

        }

        /// <summary>
        /// 清空增值购物车
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public bool DeleteBelrator_PtypeCollection(string DbName, string EditionName, string loginid)
        {
            // The login id is handed on unchanged, together with the database and edition names.
            return new DBUtility.PhoneInterface.PtypeCollection().DeleteBelrator_PtypeCollection(DbName, EditionName, loginid);
        }


    }
}
