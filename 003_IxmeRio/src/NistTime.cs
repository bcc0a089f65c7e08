using System;
using WlgjDAL;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类NistTime 的摘要说明。
    /// </summary>
    public class NistTime
    {
        private readonly WlgjDAL.NistTime dal = new WlgjDAL.NistTime();
        /// <summary>
        /// Returns the local machine clock, not a value from the data layer.
        /// </summary>
        public DateTime GetTime()
        {
            return DateTime.Now;
        }
    }
}
