/*
 * Customer and area lookups: every method forwards its arguments unchanged and in order to one
 * data-layer object made with this instance, and returns its DataTable or bool as is. No method
 * validates input, so empty or null arguments reach the data layer untouched. Most methods take
 * editionname as their first argument.
 */
using System.Data;
using Model;
namespace IxmeRio
{
	public class Belrator_Customer
	{
		/// <summary>
		/// Shared by every method; readonly, so it stays the same object for the wrapper's
		/// lifetime.
		/// </summary>
		private readonly WlgjDAL.Belrator_Customer dal=new WlgjDAL.Belrator_Customer();
        public DataTable IfExistDate(string etypeid, string date)
        {
            return dal.IfExistDate(etypeid, date);
        }
        /// <summary>
        /// strWhere is handed to the data layer as given; this class neither builds nor checks it.
        /// </summary>
        public DataTable GetAreaSelect(string editionname, string strWhere)
        {
            return dal.GetAreaSelect(editionname, strWhere);
        }
        public DataTable GetCustomerbyusercode(string editionname, string usercode)
        {
            return dal.GetCustomerbyusercode(editionname, usercode);
        }
        public DataTable CusIfSonnum(string typeid)
        {
            return dal.CusIfSonnum(typeid);
        }
        /// <summary>
        /// Arguments keep their order, BILLID before cUSID; both are strings, so a swapped call
        /// still compiles.
        /// </summary>
        public bool IfExistCus(string BILLID, string cUSID)
        {
            return dal.IfExistCus(BILLID, cUSID);
        }
        public bool IfHaveZi(string editionname, string typeid)
        {
            return dal.IfHaveZi(editionname, typeid); 
        }
        public DataTable GetCustomersd(string editionname, string lode)
        {
           return dal.GetCustomersd(editionname, lode);
        }
        public DataTable GetCustomersdByloginid(string editionname, string lode, string billid)
        {
            return dal.GetCustomersdByloginid(editionname, lode, billid);
        }
        public DataTable GetdiCustomerBYsONYM(string editionname, string parid)
        {
             return dal.GetdiCustomerBYsONYM(editionname, parid);
        }
        public DataTable GetdiCustomerByid(string editionname,string custypeid,string typeid,string area)
        {
             return dal.GetdiCustomerByid(editionname, custypeid, typeid, area);
        }
        public DataTable GetdiCustomerbyparidnot(string editionname, string parid)
        {
            return dal.GetdiCustomerbyparidnot(editionname, parid);
        }
        public DataTable GetCustomernotsonnum(string editionname, string parid)
        {
            return dal.GetCustomernotsonnum(editionname, parid); 
        }
        public DataTable GetdiCustomer(string editionname, string parid)
        {
            return dal.GetdiCustomer(editionname, parid);
        }
        public DataTable GetCustomer(string editionname, string parid)
        {
            return dal.GetCustomer(editionname, parid);
        }
       
        public DataTable GetCustomers(string editionname, string parid)
        {
            return dal.GetCustomers(editionname, parid);
        }
        /// <summary>
        /// Returns the data layer's bool for the four arguments, whereas GetAreaSelectone returns
        /// rows.
        /// </summary>
        public bool GetAreaSelectoneByLode(string editionname, string strWhere, string loginid, string BtypeLode)
        {
            return dal.GetAreaSelectoneByLode(editionname, strWhere, loginid, BtypeLode);
        }
        public DataTable GetAreaSelectone(string editionname, string strWhere)
        {
            return dal.GetAreaSelectone(editionname, strWhere);
        }
        public bool GetOneAreaSelectByLode(string editionname,string strWhere, string loginid, string BtypeLode)
        {
            return dal.GetOneAreaSelectByLode(editionname, strWhere, loginid, BtypeLode); 
        }
        /// <summary>
        /// UpdateSort and UpdateDoenSort share one signature (old id, new id and lodeid) and differ
        /// only in which data-layer method they call.
        /// </summary>
        public bool UpdateSort(string oldbtypeid, string newbtypeid, string lodeid)
        {
            return dal.UpdateSort(oldbtypeid, newbtypeid, lodeid);
        }
        public bool UpdateDoenSort(string oldbtypeid, string newbtypeid, string lodeid)
        {
            return dal.UpdateDoenSort(oldbtypeid, newbtypeid, lodeid);
        }
        /// <summary>
        /// The first argument is named editiontype here rather than editionname, but it is still
        /// forwarded first.
        /// </summary>
        public DataTable GetSelectAddress(string editiontype, string strWhere)
        {
            return dal.GetSelectAddress(editiontype, strWhere);
        }
        public DataTable GetOneAreaSelect(string editionname,string strWhere)
        {
            return dal.GetOneAreaSelect(editionname, strWhere); 
        }
        /// <summary>
        /// typetext and type are forwarded in that order; how they narrow the area list is decided
        /// in the data layer.
        /// </summary>
        public DataTable GetMOHUAreaSelect(string editionname, string typetext, string type)
        {
            return dal.GetMOHUAreaSelect(editionname, typetext, type);
        }
	}
}
