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
        /// <summary>
        /// Returns null for every filter combination, including empty dates, so callers must handle
        /// a missing table.
        /// </summary>
        public DataTable GetData(string editionname, string starttime, string endtime, string btypeid, string ifs)
        {
            return null;
        }
    }
}
