using System.Data;
using WlgjDAL;
namespace IxmeRio
{
public class Belrator_ALarmSeting
    {
            /// <summary>
            /// Created per instance but unused by the methods shown; all return fixed values.
            /// </summary>
            private readonly WlgjDAL.Belrator_ALarmSeting dal = new WlgjDAL.Belrator_ALarmSeting();


        public bool InsertBillindex(string billnumberid, string cusid)
        {
            return true;
        }

        /// <summary>
        /// max and min arrive as strings and are never checked, so min above max is accepted.
        /// </summary>
        public bool InsertBillindexlist(string billnumberid, string ptypeid, string unitid, string unitname, string max,string min)
        {
            return true;
        }






        /// <summary>
        /// 读取报警设置信息
        /// </summary>
        public DataTable GetData(string editionname, string btypeid)
        {
          return null;
        }

        /// <summary>
        /// 判断货号是否存在
        /// </summary>
        public bool ifexistData(string btypeid)
        {
           return true;
        }


        public bool deleted(string btypeid)
        {
            return true;
        }


        /// <summary>
        /// 获取报警设置信息
        /// </summary>
        public string GetBillnumberid(string btypeid)
        {
        return null;
        }

    
        }
}
