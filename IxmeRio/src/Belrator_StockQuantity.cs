/*
 * Business-layer pass-through for stock quantities. GetList hands the edition name, the start and
 * end times as strings, and the customer and employee ids to
 * WlgjDAL.Belrator_StockQuantity.GetList unchanged, then returns its table.
 */
using System.Data;
using Model;
namespace IxmeRio
{
	/// <summary>
	/// 业务逻辑类Belrator_StockQuantity 的摘要说明。
	/// </summary>
	public class Belrator_StockQuantity
	{
		private readonly WlgjDAL.Belrator_StockQuantity dal=new WlgjDAL.Belrator_StockQuantity();
		public Belrator_StockQuantity()
		{}
        public DataTable GetList(string editioname, string StartTime, string EndTime, string cusid, string empid)
        {
            return dal.GetList(editioname, StartTime, EndTime, cusid, empid);
        }
	}
}
