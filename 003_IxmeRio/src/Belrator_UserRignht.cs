using System.Data;
using WlgjDAL;
namespace IxmeRio
{
   public class Belrator_UserRignht
    {
       private readonly WlgjDAL.Belrator_UserRignht dal = new WlgjDAL.Belrator_UserRignht();

        /// <summary>
        /// Takes a raw SQL string but ignores it and always returns true.
        /// </summary>
        public bool InsertData(string sql)
        {
            return true;
        }




                /// <summary>
        /// 获取权限
        /// </summary>
        public DataTable GetData(string loginid)
        {
          return null;
        }
    }
}
