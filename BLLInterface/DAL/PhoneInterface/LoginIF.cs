/*
 * Checks and changes the passwords of Belrator_User rows in the account set DbName; DealersLoginIF
 * forwards to these methods. A row counts as live when Deleted is null or '0'.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 登录: the users (Belrator_User) of the account set DbName
    /// </summary>
    public class LoginIF
    {
        public LoginIF()
        { }

        /// <summary>
        /// Runs a count query and converts its single cell, so callers compare the result with
        /// zero.
        /// </summary>
        private static int Count(string DbName, string sql, params SqlParameter[] parameters)
        {
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 是否登录成功 成功返回true
        /// </summary>
        public bool GetLogin(string DbName, string UserID, string PassWord)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginId", SqlDbType.NVarChar,50),
                    new SqlParameter("@PassWord", SqlDbType.NVarChar,50)};
            parameters[0].Value = UserID;
            parameters[1].Value = PassWord;
            // Both the id and the password must match on a live row, so a deleted user cannot log
            // in.
            return Count(DbName, "select count(1) from Belrator_User where LoginId=@LoginId and PassWord=@PassWord and isnull(Deleted,'0')='0'", parameters) > 0;
        }

        /// <summary>
        /// 修改密码（0为成功 1为旧密码输入不正确 2为修改失败 3为无此ID的账号）
        /// </summary>
        public string UpdatePassword(string DbName, string userid, string oldpwd, string newpwd)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginId", SqlDbType.NVarChar,50),
                    new SqlParameter("@PassWord", SqlDbType.NVarChar,50)};
            parameters[0].Value = userid;
            parameters[1].Value = newpwd;
            // This existence check comes first so that an unknown id answers 3 rather than 1; the
            // query ignores @PassWord, which already holds the new password for the update.
            if (Count(DbName, "select count(1) from Belrator_User where LoginId=@LoginId and isnull(Deleted,'0')='0'", parameters) == 0)
            {
                return "3";
            }
            if (!GetLogin(DbName, userid, oldpwd))
            {
                return "1";
            }
            // Any updated row answers 0; no updated row answers 2.
            return ManyDbUtil.FastSql(DbName, "update Belrator_User set PassWord=@PassWord where LoginId=@LoginId and isnull(Deleted,'0')='0'", parameters) > 0 ? "0" : "2";
        }
    }
}
