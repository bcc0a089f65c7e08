/*
 * Thin business-layer facade over a single WlgjDAL.Belrator_EmBaiCusPlan instance, which is
 * created when the object is constructed and kept for its lifetime. Every public method passes its
 * arguments, in the same order, to the DAL method of the same name and returns that result without
 * checking or changing it. Queries come back as DataTable, and deletes and reorderings report
 * success as bool. Argument order here must match the DAL exactly, because reordering parameters
 * would silently mismatch values that share the string type.
 */
using System.Data;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_EmBaiCusPlan
    /// </summary>
    public class Belrator_EmBaiCusPlan
    {
        private readonly WlgjDAL.Belrator_EmBaiCusPlan dal = new WlgjDAL.Belrator_EmBaiCusPlan();

        public Belrator_EmBaiCusPlan()
        { }

        #region 自定义获取List数据

        public DataTable GetList(string employeename, string EditionType, string date, string endtime)
        {
            return dal.GetList(employeename,EditionType,date,endtime);
        }

        /// <summary>
        /// Identifies the row to remove by four keys together. The bool is whatever the DAL
        /// reports, with no retry or rollback in this layer.
        /// </summary>
        public bool deldata(string billid, string etypeid, string cusid, string date)
        {
            return dal.deldata(billid,etypeid,cusid,date);
        }
        public DataTable WeiBaiFangData(string EditionType, string eid,string begindate,string enddate)
        {
            return dal.WeiBaiFangData(EditionType, eid,begindate,enddate);
        }

        /// <summary>
        /// 计划billid中两个客户交换位置 (上移)
        /// </summary>
        public bool UpdateSort(string oldbtypeid,string newbtypeid,string billid)
        {
            return dal.UpdateSort(oldbtypeid,newbtypeid,billid);
        }
        /// <summary>
        /// 计划billid中两个客户交换位置 (下移)
        /// </summary>
        public bool UpdateDoenSort(string oldbtypeid,string newbtypeid,string billid)
        {
            return dal.UpdateDoenSort(oldbtypeid,newbtypeid,billid);
        }

        /// <summary>
        /// The Get… queries come in two shapes. This one and GetWeifangbytiaojian take a begin/end
        /// date pair, while GetXuyifanglicheng, GetXuBaifang, GetXuyifang, GetWeifang and GetGuihua
        /// take a single edate.
        /// </summary>
        public DataTable GetXuyifangtype(string EditionType, string ename, string begindate, string enddate)
        {
            return dal.GetXuyifangtype(EditionType, ename,begindate,enddate);
        }

        public DataTable GetWeifangbytiaojian(string EditionType, string ename, string begindate, string enddate)
        {
            return dal.GetWeifangbytiaojian(EditionType, ename, begindate, enddate);
        }

        public DataTable GetDataByLoginidLode( string editionname,string loginid,string date)
        {
            return dal.GetDataByLoginidLode( editionname, loginid,date);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList(string EditionType)
        {
            return dal.GetAllList(EditionType);
        }

        public DataTable GetXuyifanglicheng(string EditionType, string ename, string edate)
        {
            return dal.GetXuyifanglicheng(EditionType, ename, edate);
        }

        public DataTable GetXuBaifang(string EditionType, string ename, string edate)
        {
            return dal.GetXuBaifang(EditionType, ename, edate);
        }
        public DataTable GetXuyifang(string EditionType, string ename, string edate)
        {
            return dal.GetXuyifang(EditionType, ename, edate);
        }

        public DataTable GetWeifang(string EditionType, string ename, string edate)
        {
            return dal.GetWeifang(EditionType,ename,edate);
        }
        public DataTable GetGuihua(string EditionType, string ename, string edate)
        {
            return dal.GetGuihua(EditionType, ename, edate);
        }
        public DataTable GetDitu(string EditionType, string billid)
        {
            return dal.GetDitu(EditionType, billid);
        }
        public DataTable GetDituBy(string EditionType, string billid)
        {
            return dal.GetDituBy(EditionType, billid);
        }
      
        #endregion  ExtensionMethod
    }
}
