/*
 * Promotion-rule business class over one WlgjDAL.belrator_timepromotion instance held in dal.
 * Every method forwards its arguments, in the same order, to the same-named data-layer method and
 * returns that result unchanged. No validation, parsing or transaction handling happens here.
 * Reads return DataTable, existence checks and deletes return bool, and the Add_ and update_
 * methods return int.
 */
using System.Data;
using Model;
namespace IxmeRio
{
	/// <summary>
	/// 业务逻辑类belrator_timepromotion 的摘要说明。
	/// </summary>
	public class belrator_timepromotion
	{
		private readonly WlgjDAL.belrator_timepromotion dal=new WlgjDAL.belrator_timepromotion();
        public DataTable GetSaleData(string editionname, string starttime, string endtime, string btypeid)
        {
               return dal.GetSaleData(editionname, starttime, endtime, btypeid);
        }
        public DataTable GetPtypeUnit(string ptypeid)
        {
            return dal.GetPtypeUnit(ptypeid); 
        }
        /// <summary>
        /// Takes the Model.Belrator_PromoRule_list object itself; the reference is passed on, so
        /// the data layer receives the caller's instance.
        /// </summary>
        public int Add_Belrator_PromoRule_list(Model.Belrator_PromoRule_list model)
        {
            return dal.Add_Belrator_PromoRule_list(model);
        }
        /// <summary>
        /// DelAll and Del take the same single billid, so the method chosen alone decides which
        /// data-layer delete runs.
        /// </summary>
        public bool DelAll(string billid)
        {
            return dal.DelAll(billid);
        }
        public bool Del(string billid)
        {
            return dal.Del(billid);
        }
        public DataTable GetAllPromotionStypeData(string editionname, string billnumberid)
        {
            return dal.GetAllPromotionStypeData(editionname, billnumberid);
        }
        public DataTable GetAllPromotionbtypeData(string editionname, string billnumberid)
        {
            return dal.GetAllPromotionbtypeData(editionname, billnumberid);
        }
        public DataTable GetAllPromotionEtypeData(string editionname, string billnumberid)
        {
            return dal.GetAllPromotionEtypeData(editionname, billnumberid);
        }
        /// <summary>
        /// GetMaxBIllcode and GetMaxttBIllcode take no arguments and differ only in the data-layer
        /// method they call.
        /// </summary>
        public DataTable GetMaxBIllcode()
        {
            return dal.GetMaxBIllcode();
        }
        public DataTable GetMaxttBIllcode()
        {
            return dal.GetMaxttBIllcode();
        }
        public DataTable GetAllPromotionPtypeData(string editionname, string billnumberid)
        {
            return dal.GetAllPromotionPtypeData(editionname, billnumberid);
        }
        public DataTable GetAllPromotionData(string billnumberid)
        {
            return dal.GetAllPromotionData(billnumberid);
        }
        /// <summary>
        /// iftimeexists and ifexists both check by billcode, while ifexistsname checks by billname.
        /// </summary>
        public bool iftimeexists(string billcode)
        {
            return dal.iftimeexists(billcode);
        }
        public bool ifexistsname(string billname)
        {
            return dal.ifexistsname(billname);
        }
        public bool ifexists(string billcode)
        {
            return dal.ifexists(billcode);
        }
        /// <summary>
        /// All seven values, price and QTY included, arrive as strings and are not parsed here. The
        /// order is id, ptypeid, unitid, unitname, price, comment, QTY.
        /// </summary>
        public int Add_Pconfig(string id, string ptypeid, string unitid, string unitname, string price,string comment,string QTY)
        {
            return dal.Add_Pconfig(id, ptypeid, unitid, unitname, price, comment, QTY);
        }
        /// <summary>
        /// Add_Bconfig, Add_Sconfig and Add_Econfig share the shape of id, a type id and type, and
        /// each calls its own data-layer method.
        /// </summary>
        public int Add_Bconfig(string id, string Btypeid, string type)
        {
            return dal.Add_Bconfig(id, Btypeid, type);
        }
        /// <summary>
        /// GetCustomerByid and GetCustomerByidOther take the same arguments. So do the Employee and
        /// Stock methods that have an Other variant.
        /// </summary>
        public DataTable GetCustomerByid(string editionname, string custypeid)
        {
           return dal.GetCustomerByid(editionname, custypeid);
        }
        public DataTable GetCustomerByidOther(string editionname, string custypeid)
        {
            return dal.GetCustomerByidOther(editionname, custypeid);

        }
        public DataTable GetAllEmployeeByid(string editionname, string parid)
        {
            return dal.GetAllEmployeeByid(editionname, parid);
        }
        public DataTable GetAllEmployeeByidOther(string editionname, string parid)
        {
            return dal.GetAllEmployeeByidOther(editionname, parid);
        }
        public int Add_Sconfig(string id, string Stypeid, string type)
        {
            return dal.Add_Sconfig(id, Stypeid, type);
        }

        /// <summary>
        /// pDelete, eDelete, CDelete, sDelete and Delete each take one Nub string and return the
        /// data layer's bool.
        /// </summary>
        public bool pDelete(string Nub)
        {
            return dal.pDelete(Nub);
        }
        public bool eDelete(string Nub)
        {
            return dal.eDelete(Nub);
        }
        public bool CDelete(string Nub)
        {
            return dal.CDelete(Nub);
        }
        public bool sDelete(string Nub)
        {
            return dal.sDelete(Nub);
        }
        public int Add_Econfig(string id, string etypeid, string type)
        {
            return dal.Add_Econfig(id, etypeid, type);
        }

        public bool Delete(string Nub)
        {
            return dal.Delete(Nub);
        }
        /// <summary>
        /// update_Belrator_PromoRule and Add_Belrator_PromoRule both take a
        /// Model.Belrator_PromoRule and return an int from the data layer.
        /// </summary>
        public int update_Belrator_PromoRule(Model.Belrator_PromoRule model)
        {
            return dal.update_Belrator_PromoRule(model);
        }
        public int Add_Belrator_PromoRule(Model.Belrator_PromoRule model)
        {
            return dal.Add_Belrator_PromoRule(model);
        }
        public DataTable GetAllStockBymohuid(string editionname, string typeid)
        {
            return dal.GetAllStockBymohuid(editionname, typeid);
        }
        public DataTable GetAllStockByid(string editionname, string typeid)
        {
            return dal.GetAllStockByid(editionname, typeid);
        }
        public DataTable GetAllStockByidOther(string editionname,string typeid)
        {
            return dal.GetAllStockByidOther(editionname, typeid);
        }
        /// <summary>
        /// GetAllStock takes type, typetext, editionname, parid, while GetStockByWhere below puts
        /// editionname first. Each call must follow its own method's order.
        /// </summary>
        public DataTable GetAllStock(string type,string typetext,string editionname,string parid)
        {
            return dal.GetAllStock(type, typetext, editionname, parid);
        }
        public DataTable GetoneeEmployee(string editionname,string typeid)
        {
            return dal.GetoneeEmployee(editionname, typeid);
        }
        public DataTable GetStockByWhere(string editionname, string type, string typetext, string parid)
        {
            return dal.GetStockByWhere(editionname, type, typetext, parid);
        }
        public DataTable GetAllEmployee(string editionname, string parid)
        {
            return dal.GetAllEmployee(editionname, parid);
        }
        public DataTable GetAllmohuEmployee(string editionname, string type, string typetext)
        {
            return dal.GetAllmohuEmployee(editionname, type, typetext);

        }

        public DataTable GetAllPromoInfo()
        {
            return dal.GetAllPromoInfo();
        }

        /// <summary>
        /// Same nine string parameters, in the same order, as GetPrmnotionData in
        /// Belrator_TakeGiftPromotion, but sent to this class's own data layer.
        /// </summary>
        public DataTable GetPrmnotionData(string comment, string cusid, string eid, string sid, string pid, string ludanstartdate, string ludanenddate,string starttime,string endtime)
        {
            return dal.GetPrmnotionData(comment, cusid, eid, sid, pid, ludanstartdate, ludanenddate, starttime, endtime);
        }
	}
}
