/*
 * A single read that forwards its five string filters, in order, to the data layer and returns the
 * resulting DataTable unchanged.
 */
using System.Data;
using Model;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_CusSignImage 的摘要说明。
    /// </summary>
    public class Belrator_CusSignImage
    {
        private readonly WlgjDAL.Belrator_CusSignImage dal = new WlgjDAL.Belrator_CusSignImage();
        public DataTable GetData(string editionname, string starttime, string endtime, string btypeid, string ifs)
        {
            return dal.GetData(editionname, starttime, endtime, btypeid, ifs);
        }
    }
}
