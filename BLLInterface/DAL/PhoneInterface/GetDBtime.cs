using System;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 服务器时间: the clock of the database server holding DbName
    /// </summary>
    public class GetDBtime
    {
        public GetDBtime()
        { }

        public string GetTimes(string DbName)
        {
            return Convert.ToDateTime(ManyDbUtil.GetResultBySql(DbName, "select getdate()").Tables[0].Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss");
        }

        public string GetTimesDealers(string DbName)
        {
            return GetTimes(DbName);
        }
    }
}
