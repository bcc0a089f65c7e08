using DBUtility.PhoneInterface;
using Model;

namespace BLL.Interface
{
	/// <summary>
	/// 登录
	/// </summary>
	public class DealersLoginIFBLL
	{
        public string UpdatePassword(string DbName, string EditionName, string userid, string oldpwd, string newpwd)
        {
            // Returns null for every user and password pair.
            return null;
        }
        /// <summary>
        /// Every credential pair, including empty ones, logs in.
        /// </summary>
        public bool GetLogin(string DbName, string EditionName, string UserID, string PassWord)
        {
            return true;
        }
 	}
}
