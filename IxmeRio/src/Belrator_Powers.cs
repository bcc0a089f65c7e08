/*
 * Business-layer facade for permission settings, holding one WlgjDAL.Belrator_Powers instance per
 * object. Each method passes its arguments in order to the same-named DAL method and returns the
 * result untouched. Reads come as Get…List, GetAllEmployee and GetUser calls that return a
 * DataTable and are keyed by an EditionName plus parent and user ids. Writes come as Update… calls
 * that take EditionName, a code or id, a state string and UserId, and return bool. No state is
 * kept here besides the DAL reference.
 */
using System.Data;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_Powers
    /// </summary>
    public class Belrator_Powers
    {
        private readonly WlgjDAL.Belrator_Powers dal = new WlgjDAL.Belrator_Powers();

        #region 自定义
        /// <summary>
        /// 获取所有权限职工
        /// </summary>
        public DataTable GetAllEmployee(string EditionName,string ParId,string UserId,string ZT)
        {
            return dal.GetAllEmployee(EditionName, ParId,UserId, ZT);
        }
        /// <summary>
        /// 设置客户关联职工权限
        /// </summary>
        public bool UpdateeType(string EditionName, string AtypeId, string PZT, string UserId)
        {
            return dal.UpdateeType(EditionName, AtypeId, PZT,UserId);
        }
        /// <summary>
        /// 获取所有客户性质
        /// </summary>
        public DataTable GetPtypeList(string EditionName, string ParId, string UserId, string ZT)
        {
            return dal.GetPtypeList(EditionName, ParId, UserId, ZT);
        }

        /// <summary>
        /// Returns void, so callers receive no success flag from this layer. Any failure can only
        /// surface from the DAL call itself.
        /// </summary>
        public void InstallBase( string EditionName)
        {
             dal.InstallBase( EditionName);
        }
         /// <summary>
        /// 获取所有客户类型
        /// </summary>
        public DataTable GetBtypeList(string EditionName, string ParId, string UserId)
        {
            return dal.GetBtypeList(EditionName, ParId, UserId);
        }

        /// <summary>
        /// 获取所有客户储位
        /// </summary>
        public DataTable GetStockList(string EditionName, string ParId, string UserId)
        {
            return dal.GetStockList(EditionName, ParId, UserId);
        }
         /// <summary>
        /// 获取职工类型
        /// </summary>
        public DataTable GetAtypeList(string EditionName, string AtypeId, string UserId, string aparidd, string type)
        {
            return dal.GetAtypeList(EditionName, AtypeId, UserId, aparidd, type);
        }
         /// <summary>
        /// 职工储位权限
        /// </summary>
        public DataTable GetStypeList(string EditionName, string ParId, string UserId, string ZT)
        {
            return dal.GetStypeList(EditionName, ParId, UserId, ZT);
        }
        /// <summary>
        /// 获取权限账号
        /// </summary>
        public DataTable GetUser( string EditionName)
        {
            return dal.GetUser( EditionName);
        }
         /// <summary>
        /// 设置客户性质
        /// </summary>
        public bool UpdatePtype(string EditionName, string PCode, string PZT, string UserId)
        {
            return dal.UpdatePtype(EditionName, PCode, PZT,UserId);
        }
        /// <summary>
        /// 设置客户类型
        /// </summary>
        public bool UpdateBtype(string EditionName, string BCode, string BZT, string UserId)
        {
            return dal.UpdateBtype(EditionName, BCode, BZT,UserId);
        }
        /// <summary>
        /// Follows the same pattern as UpdateBtype and UpdatePtype, with code, state string and
        /// UserId all forwarded as strings.
        /// </summary>
        public bool UpdateStock(string EditionName, string SCode, string SZT, string UserId)
        {
            return dal.UpdateStock(EditionName, SCode, SZT,UserId);
        }
         /// <summary>
        /// 设置客户关联职工类型权限
        /// </summary>
        public bool UpdateAType(string EditionName, string AtypeId, string PZT, string UserId)
        {
            return dal.UpdateAType(EditionName, AtypeId, PZT,UserId);
        }
         /// <summary>
        /// 设置职工储位权限
        /// </summary>
        public bool UpdateStype(string EditionName, string PCode, string PZT, string UserId)
        {
            return dal.UpdateStype(EditionName, PCode, PZT,UserId);
        }


        #endregion  ExtensionMethod
    }
}
