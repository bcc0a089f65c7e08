/*
 * Business-layer facade over one WlgjDAL.Belrator_UserPCInfo instance that forwards registration
 * saves, updates and reads unchanged to the DAL.
 */
using System.Data;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_UserPCInfo
    /// </summary>
    public class Belrator_UserPCInfo
    {
        private readonly WlgjDAL.Belrator_UserPCInfo dal = new WlgjDAL.Belrator_UserPCInfo();

        public Belrator_UserPCInfo()
        { }
        #region  ExtensionMethod

        /// <summary>
        /// 注册信息保存
        /// </summary>
        public bool savedata(string SysID, string Compary,string Industry,string Area,string Person,string Mobile,string PCUrl, string PCPort,string Comment, string WXSerUrl)
        {
            return dal.savedata(SysID,Compary,Industry,Area,Person,Mobile,PCUrl,PCPort,Comment,WXSerUrl);
        }

        /// <summary>
        /// 注册信息修改保存
        /// </summary>
        public bool updata(string SysID, string Compary, string Industry, string Area, string Person, string Mobile, string PCUrl, string PCPort, string Comment, string WXSerUrl)
        {
            return dal.updata(SysID, Compary, Industry, Area, Person, Mobile, PCUrl, PCPort, Comment, WXSerUrl);
        }


        /// <summary>
        /// 获得数据表数据
        /// </summary>
        /// <param name="where"></param>
        public DataTable getdatatable(string where)
        {
            return dal.getdatatable(where);
        }

        public DataTable GetRegisterID()
        {
            return dal.GetRegisterID();
        }
        #endregion  ExtensionMethod
    }
}
