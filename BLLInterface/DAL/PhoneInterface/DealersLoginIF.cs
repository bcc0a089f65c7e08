namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 经销商登录: the same users' table as LoginIF; the edition does not change it
    /// </summary>
    public class DealersLoginIF : LoginIF
    {
        public DealersLoginIF()
        { }

        public bool GetLogin(string DbName, string EditionName, string UserID, string PassWord)
        {
            return GetLogin(DbName, UserID, PassWord);
        }

        public string UpdatePassword(string DbName, string EditionName, string userid, string oldpwd, string newpwd)
        {
            return UpdatePassword(DbName, userid, oldpwd, newpwd);
        }
    }
}
