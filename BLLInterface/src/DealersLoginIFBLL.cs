/*
 * Passes password changes and login checks straight to a DealersLoginIF data object, with database
 * name, edition name and credentials unchanged.
 */
using DBUtility.PhoneInterface;
using Model;

namespace BLL.Interface
{
	/// <summary>
	/// 登录
	/// </summary>
	public class DealersLoginIFBLL
	{
        private readonly DBUtility.PhoneInterface.DealersLoginIF dal = new DBUtility.PhoneInterface.DealersLoginIF();
        /// <summary>
        /// The result string comes from dal as is; no input is checked here.
        /// </summary>
        public string UpdatePassword(string DbName, string EditionName, string userid, string oldpwd, string newpwd)
        {
            return dal.UpdatePassword(DbName, EditionName, userid, oldpwd, newpwd);
        }
        public bool GetLogin(string DbName, string EditionName, string UserID, string PassWord)
        {
            return dal.GetLogin(DbName, EditionName, UserID, PassWord);
        }
 	}
}
