/*
 * Business-layer wrapper for customer network data. Each method passes its arguments unchanged to
 * the same-named method of a WlgjDAL.Belrator_MyCustomerNetwork instance and returns that result
 * as is. No checks or conversions happen here.
 */
using System.Data;
using Model;
namespace IxmeRio
{
	/// <summary>
	/// 业务逻辑类Belrator_MyCustomerNetwork 的摘要说明。
	/// </summary>
	public class Belrator_MyCustomerNetwork
	{
		private readonly WlgjDAL.Belrator_MyCustomerNetwork dal=new WlgjDAL.Belrator_MyCustomerNetwork();
        public DataTable GetTTypee()
        {
            return dal.GetTTypee();

        }
        public bool IfExists(string nub)
        {
           return dal.IfExists(nub);
        }

        public DataTable GetTType()
        {
            return dal.GetTType(); 
        }
        public DataTable GetCusName()
        {
            return dal.GetCusName(); 
        }
        /// <summary>
        /// Filters by customer id. GetDataContent below takes a customer name in the same position,
        /// and both pass typeid as an int.
        /// </summary>
        public DataTable GetData(string loginid,string cusid, int typeid)
        {
            return dal.GetData(loginid, cusid, typeid);
        }
        public DataTable GetDataContent(string loginid,string cusname, int typeid)
        {
            return dal.GetDataContent(loginid, cusname, typeid);
        }
	}
}
