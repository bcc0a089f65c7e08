/*
 * Business-layer pass-through that owns one WlgjDAL.Belrator_BTypeNote instance and hands all
 * seven GetTabel filter strings to it unchanged, returning the DAL's DataTable as-is.
 */
using System.Data;
namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_BTypeNote 的摘要说明。
    /// </summary>
    public class Belrator_BTypeNote
    {
        private readonly WlgjDAL.Belrator_BTypeNote dal = new WlgjDAL.Belrator_BTypeNote();

        public DataTable GetTabel(string begindate, string enddate, string btypeid, string tijiaoid, string finishid, string zt, string name)
        {
            return dal.GetTabel(begindate, enddate, btypeid, tijiaoid, finishid, zt, name);
        }

    }
}
