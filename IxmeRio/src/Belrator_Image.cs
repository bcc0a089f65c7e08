/*
 * Business-layer facade over one WlgjDAL.Belrator_Image instance, created per object. Every method
 * is a one-line forward: its arguments go to the DAL method of the same name in the same order,
 * and the DataTable or bool comes back unchanged. Lookups of image types, customers, employees and
 * types sit alongside filtered list queries and per-customer, per-employee, per-type and per-date
 * detail queries.
 */
using System.Data;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_Image
    /// </summary>
    public class Belrator_Image
    {
        private readonly WlgjDAL.Belrator_Image dal = new WlgjDAL.Belrator_Image();

        #region 自定义获取List数据

    
        public DataTable GetImageType()
        {
           return dal.GetImageType();
        }
        public DataTable GetAllImage(string billid,string ImageTypeID)
        {
            return dal.GetAllImage(billid,ImageTypeID);
        }
        /// <summary>
        /// Returns the DAL's existence check for the given typeid directly.
        /// </summary>
        public bool Ifexist(string typeid)
        {
            return dal.Ifexist(typeid);
        }
        

        public DataTable GetList(string editionname,string bdate,string edate,string imagetype, string etypeid, string btypeid)
        {
            return dal.GetList( editionname,bdate,edate,imagetype,etypeid,btypeid);
        }
        public DataTable GetALLList(string editionname, string bdate, string btypeid)
        {
            return dal.GetALLList(editionname,bdate,btypeid);
        }

        public DataTable  GetDataByCus(string eid)
        {
            return dal.GetDataByCus(eid);
        }
        /// <summary>
        /// The Get…Detail methods all pair an id with a choosetype string and pass both through.
        /// How choosetype narrows the result is decided in the DAL.
        /// </summary>
        public DataTable GetDataByCusDETAIL(string BTYPEID, string choosetype)
        {
            return dal.GetDataByCusDETAIL(BTYPEID, choosetype);
        }
        public DataTable GetAllCus(string parid)
        {
            return dal.GetAllCus(parid);
        }
        public DataTable GetAllEmp()
        {
            return dal.GetAllEmp();
        }
        public DataTable GetAllType()
        {
            return dal.GetAllType();
        }
        
        public DataTable GetDataByEmpDetail(string ETYPEID, string choosetype)
        {
            return dal.GetDataByEmpDetail(ETYPEID, choosetype);
        }

        public DataTable GetDataByTypeDetail(string TYPEID, string choosetype)
        {
            return dal.GetDataByTypeDetail(TYPEID, choosetype);
        }

        public DataTable GetDataByDateDetail(string TYPEID, string choosetype)
        {
            return dal.GetDataByDateDetail(TYPEID, choosetype);
        }
        /// <summary>
        /// GetaDataByCus, GetaDataByEmp and GetaDataByType are separate DAL calls from GetDataByCus
        /// and the Get…Detail methods, even though some names differ by one letter.
        /// </summary>
        public DataTable GetaDataByCus(string eid)
        {
            return dal.GetaDataByCus(eid);
        }
        public DataTable GetaDataByEmp(string eid)
        {
            return dal.GetaDataByEmp(eid);
        }
        public DataTable GetaDataByType(string eid)
        {
            return dal.GetaDataByType(eid);
        }

        public DataTable GetaDataByDate(string date)
        {
            return dal.GetaDataByDate(date);
        }
        #endregion  ExtensionMethod
    }
}
