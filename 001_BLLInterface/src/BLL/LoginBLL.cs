using System.Data;
using Model;
using DBUtility;

namespace BLL
{
    /// <summary>
    /// Always returns null; callers must check the table before reading rows.
    /// </summary>
    public class LoginBLL
    {
        /// <summary>
        /// 获取客户端账套信息
        /// </summary>
        /// <returns>数据集</returns>
        public DataTable getZTInfo(string virtualname)
        {
            return null;
        }
    }
}
