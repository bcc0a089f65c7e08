/*
 * Business-layer pass-through that hands the virtual name to the data layer and returns its table
 * unchanged.
 */
using System.Data;
using Model;
using DBUtility;

namespace BLL
{
    public class LoginBLL
    {
        /// <summary>
        /// 获取客户端账套信息
        /// </summary>
        /// <returns>数据集</returns>
        public DataTable getZTInfo(string virtualname)
        {
            // A new TestZT instance is created on every call; nothing is cached here.
            return new DBUtility.PhoneInterface.TestZT().GetListvirtualData(virtualname);
        }
    }
}
