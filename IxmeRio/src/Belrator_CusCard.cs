/*
 * Card queries for customers: three read methods pass their filters straight to one shared
 * data-layer object and return its DataTable as is.
 */
using System.Data;
using Model;
namespace IxmeRio
{
	/// <summary>
	/// 业务逻辑类Belrator_CusCard 的摘要说明。
	/// </summary>
	public class Belrator_CusCard
	{
		private readonly WlgjDAL.Belrator_CusCard dal=new WlgjDAL.Belrator_CusCard();
		public Belrator_CusCard()
		{}
		#region  BasicMethod
        /// <summary>
        /// begindate and enddate are passed as strings, so their format is whatever the data layer
        /// expects.
        /// </summary>
        public DataTable GetList(string editionname, string begindate, string enddate, string btypeid, string loginid)
        {
            return dal.GetList(editionname, begindate, enddate, btypeid, loginid);
        }
        public DataTable GetBillList(string billnumberid)
        {
            return dal.GetBillList(billnumberid);
        }
        public DataTable GetBillListData(string editionname,string btypeid, string loginid)
        {
            return dal.GetBillListData(editionname, btypeid, loginid);
        }
		#endregion  BasicMethod
	}
}
