namespace BLL.Interface
{
    /// <summary>
    /// 类Login 的摘要说明
    /// </summary>
    public class LoginIF
    {
        private readonly DBUtility.PhoneInterface.LoginIF dal = new DBUtility.PhoneInterface.LoginIF();
        /// <summary>
        /// 是否登录成功 成功返回true
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="UserID"></param>
        /// <param name="PassWord"></param>
        /// <returns></returns>
        public bool GetLogin(string DbName, string UserID, string PassWord)
        {
            return dal.GetLogin(DbName, UserID, PassWord);
        }


        /// <summary>
        /// 修改密码（0为成功 1为旧密码输入不正确 2为修改失败 3为无此ID的账号 数字为错误地方号）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="userid"></param>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        public string UpdatePassword(string DbName, string userid, string oldpwd, string newpwd)
        {
            return dal.UpdatePassword(DbName, userid, oldpwd, newpwd);
        }

    }
}
