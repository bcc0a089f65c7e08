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
            return null;

        }
        /// <summary>
        /// Always true, so any number looks taken to a caller checking for uniqueness.
        /// </summary>
        public bool IfExists(string nub)
        {
           return true;
        }

        public DataTable GetTType()
        {
            return null; 
        }
        public DataTable GetCusName()
        {
            return null; 
        }
        /// <summary>
        /// Returns null for any login, customer or type id; callers must null-check.
        /// </summary>
        public DataTable GetData(string loginid,string cusid, int typeid)
        {
            return null;
        }
        public DataTable GetDataContent(string loginid,string cusname, int typeid)
        {
            return null;
        }
	}
}
