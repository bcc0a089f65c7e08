/*
 * Passes each query unchanged to the same-named method of a readonly
 * RenrevexDAL.Belrator_PtypeAgreement instance and returns the DataTable it gives back, with no
 * caching or checks in between.
 */
using System.Data;
namespace IxmeRio
{
	/// <summary>
	/// 逻辑类Belrator_PtypeAgreement 的摘要说明。
	/// </summary>
	public class Belrator_PtypeAgreement
	{
        private readonly RenrevexDAL.Belrator_PtypeAgreement dal=new RenrevexDAL.Belrator_PtypeAgreement();
		public Belrator_PtypeAgreement()
		{}
		#region  BasicMethod
        
         /// <summary>
         /// begin and enddate are forwarded as strings, so any date format or range rule is applied
         /// by the data layer and not here.
         /// </summary>
         public   DataTable IfExistPtypeHttp(string btypeid, string ptypeid, string begin, string enddate)
        {
            return dal.IfExistPtypeHttp(btypeid, ptypeid, begin, enddate);
        }
         /// <summary>
         /// Takes the same four arguments in the same order as IfExistPtypeHttp but routes them to
         /// a separate data-layer method.
         /// </summary>
         public DataTable IfExistMorePtypeHttp(string btypeid, string ptypeid, string begin, string enddate)
        {
            return dal.IfExistMorePtypeHttp(btypeid, ptypeid, begin, enddate);
        }
         public DataTable GetData(string ptypeid)
         {
             return dal.GetData(ptypeid);
         }
         /// <summary>
         /// 根据类别号查数据
         /// </summary>
         /// <param name="ptypeid"></param>
         /// <returns></returns>
         public DataTable GetDataByid(string editionname,string ptypeid)
         {
             return dal.GetDataByid(editionname,ptypeid);
         }
		#endregion  BasicMethod
	}
}
