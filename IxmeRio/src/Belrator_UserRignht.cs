/*
 * Permission wrapper. InsertData passes the sql text to WlgjDAL.Belrator_UserRignht as given, and
 * GetData fetches rows by loginid; both results return unchanged.
 */
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
   public class Belrator_UserRignht
    {
       private readonly WlgjDAL.Belrator_UserRignht dal = new WlgjDAL.Belrator_UserRignht();

        public bool InsertData(string sql)
        {
            return dal.InsertData(sql);
        }




                /// <summary>
        /// 获取权限
        /// </summary>
        public DataTable GetData(string loginid)
        {
          return dal.GetData(loginid);
        }
    }
}
