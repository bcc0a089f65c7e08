/*
 * GetTime returns the DateTime produced by a WlgjDAL.NistTime instance, unchanged.
 */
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
        public DateTime GetTime()
        {
            return dal.GetTime();
        }
    }
}
