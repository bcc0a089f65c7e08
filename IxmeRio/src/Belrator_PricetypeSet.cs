/*
 * Wraps a RenrevexDAL.Belrator_PricetypeSet instance, passing each method's arguments unchanged to
 * the same-named data-layer method. It returns that method's result or, for the void methods,
 * nothing. The field is created per instance and is not readonly, yet no code here reassigns it.
 */
using System.Data;
using Maticsoft.DBUtility;
namespace IxmeRio
{
    public class Belrator_PricetypeSet
    {
        RenrevexDAL.Belrator_PricetypeSet dal = new RenrevexDAL.Belrator_PricetypeSet();
        public DataTable GetData(string userid)
        {
            return dal.GetData(userid);
        }
        public DataTable GetDataSale()
        {
            return dal.GetDataSale();
        }
        public DataTable GetAll()
        {
            return dal.GetAll();
        }

        /// <summary>
        /// Returns the string produced by the data layer; this method does no lookup of its own, so
        /// checking IfExists first is left to callers.
        /// </summary>
        public string InsertPriceType(string userid, string pricetypeid, string pricetypename)
        {
            return dal.InsertPriceType(userid, pricetypeid, pricetypename);
        }
        public bool IfExists(string userid, string pricetypeid)
        {
            return dal.IfExists(userid, pricetypeid);
        }
        /// <summary>
        /// 删除一行数据
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pricetypeid"></param>
        /// <returns></returns>
        public bool deletepricetype(string userid, string pricetypeid)
        {
            return dal.deletepricetype(userid, pricetypeid);
        }
        /// <summary>
        /// sqlstr is forwarded exactly as received, and the bool result is returned unchanged.
        /// </summary>
        public bool ExecSql(string sqlstr)
        {
            return dal.ExecSql(sqlstr);
        }
        /// <summary>
        /// UpdatePriceName, Deleteddata and DeleInseData return void, so callers learn of a failure
        /// only through an exception from the data layer, which is not caught here.
        /// </summary>
        public void UpdatePriceName(string editionname)
        {
              dal.UpdatePriceName(editionname);
        }
        /// <summary>
        /// 数据的更迭录
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="pricetypeid"></param>
        public void Deleteddata(string UserId, string pricetypeid)
        {
            dal.Deleteddata(UserId, pricetypeid);
        }
        public void DeleInseData(string UserId, string pricetypeid, string pricefullname)
        {
            dal.DeleInseData(UserId, pricetypeid, pricefullname);
        }
    }
}
