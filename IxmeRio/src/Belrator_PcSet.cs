/*
 * Business-layer facade over one WlgjDAL.Belrator_PcSet instance: InsertData forwards name, ipadd
 * and port as strings and returns the DAL's bool, and GetData returns the DAL's DataTable
 * unchanged.
 */
using System.Data;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_PcSet
    /// </summary>
    public class Belrator_PcSet
    {
        private readonly WlgjDAL.Belrator_PcSet dal = new WlgjDAL.Belrator_PcSet();

        #region 自定义
        /// <summary>
        /// 录入数据
        /// </summary>
        public bool InsertData(string name, string ipadd, string port)
        {
            return dal.InsertData(name,ipadd,port);
        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        public DataTable GetData()
        {
            return dal.GetData();
        }
        #endregion
    }
}
