using System.Data;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_UserRignht, a user's function rights as Belrator_User keeps them.
    /// </summary>
    public class Belrator_UserRignht
    {
        private readonly Belrator_User user = new Belrator_User();

        public Belrator_UserRignht()
        { }

        /// <summary>
        /// 执行写入权限的sql
        /// </summary>
        public bool InsertData(string sql)
        {
            return user.ExecSql(sql);
        }

        /// <summary>
        /// 获取权限
        /// </summary>
        public DataTable GetData(string loginid)
        {
            return user.Belrator_UserLimit(loginid);
        }
    }
}
