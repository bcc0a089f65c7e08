/*
 * Business-layer wrapper for alarm settings. Each public method forwards its arguments, in the
 * same order, to one data-layer object created with this instance. It returns that object's result
 * unchanged and does no checks of its own.
 */
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
public class Belrator_ALarmSeting
    {
            /// <summary>
            /// Created once per wrapper and never reassigned; every method below shares it.
            /// </summary>
            private readonly WlgjDAL.Belrator_ALarmSeting dal = new WlgjDAL.Belrator_ALarmSeting();


        public bool InsertBillindex(string billnumberid, string cusid)
        {
            return dal.InsertBillindex(billnumberid, cusid);
        }

        /// <summary>
        /// max and min stay strings here; any parsing or range check belongs to the data layer.
        /// </summary>
        public bool InsertBillindexlist(string billnumberid, string ptypeid, string unitid, string unitname, string max,string min)
        {
            return dal.InsertBillindexlist(billnumberid, ptypeid, unitid, unitname, max, min);
        }






        /// <summary>
        /// 读取报警设置信息
        /// </summary>
        public DataTable GetData(string editionname, string btypeid)
        {
          return dal.GetData(editionname, btypeid);
        }

        /// <summary>
        /// 判断货号是否存在
        /// </summary>
        public bool ifexistData(string btypeid)
        {
           return dal.ifexistData(btypeid);
        }


        public bool deleted(string btypeid)
        {
            return dal.deleted(btypeid);
        }


        /// <summary>
        /// 获取报警设置信息
        /// </summary>
        public string GetBillnumberid(string btypeid)
        {
        return dal.GetBillnumberid(btypeid);
        }

    
        }
}
