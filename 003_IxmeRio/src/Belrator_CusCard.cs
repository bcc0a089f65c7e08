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
        /// Returns null for any date range, customer or login, so card lists must be null-checked.
        /// </summary>
        public DataTable GetList(string editionname, string begindate, string enddate, string btypeid, string loginid)
        {
            return null;
        }
        /// <summary>
        /// Every bill lookup here returns null, whatever the bill number is.
        /// </summary>
        public DataTable GetBillList(string billnumberid)
        {
            return null;
        }
        public DataTable GetBillListData(string editionname,string btypeid, string loginid)
        {
            return null;
        }
		#endregion  BasicMethod
	}
}
