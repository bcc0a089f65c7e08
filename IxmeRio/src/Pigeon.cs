/*
 * Passes each call to one readonly RenrevexDAL.Pigeon instance, keeping the method name and
 * argument order and returning the data layer's DataTable or bool unchanged. Several queries take
 * an editionname argument while others take none, and no filtering of any kind is added here. No
 * state is held beyond the shared data-access object, and no call order is required.
 */
using System.Data;
using Maticsoft.DBUtility;
namespace IxmeRio
{
    public class Pigeon
    {
        private readonly RenrevexDAL.Pigeon dal=new RenrevexDAL.Pigeon();
        public Pigeon()
        { }
        public DataTable GetBillIfTui(string type, string zt)
        {
            return dal.GetBillIfTui(type, zt);
        }

        public DataTable GetBillPigeonBytype(string type)
        {
            return dal.GetBillPigeonBytype(type);
        }


        public DataTable GetVchtype(string editionname)
        {
            return dal.GetVchtype(editionname);
        }

        public DataTable GetBillPigeon()
        {
            return dal.GetBillPigeon();
        }
        public DataTable GetPigeonLoginId(string loginid)
        {
            return dal.GetPigeonLoginId(loginid);
        }
        /// <summary>
        /// loginid, loginname and imie go to dal.Update in the same order; since all three are
        /// strings, a swapped pair would compile and not be caught here.
        /// </summary>
        public bool Update(string loginid, string loginname, string imie)
        {
            return dal.Update(loginid,loginname,imie);
        }
        public DataTable GetNoticeById()
        {
            return dal.GetNoticeById();
        }

        public DataTable GetPigeon()
        {
            return dal.GetPigeon();
        }
        /// <summary>
        /// deleted and ifdeleted take the same nub string, but this class links them in no way, so
        /// calling ifdeleted does not stop deleted from running.
        /// </summary>
        public  bool deleted(string nub)
        {
           return dal.deleted(nub);
        }
        public bool ifdeleted(string nub)
        {
            return dal.ifdeleted(nub);
        }
        public DataTable GetPigeonByid(string eid)
        {
            return dal.GetPigeonByid(eid);
        }

        public DataTable GetBillPigeonByid(string lid)
        {
            return dal.GetBillPigeonByid(lid);
        }
  
        public DataTable GetOURBillInfo(string editionname)
        {
            return dal.GetOURBillInfo( editionname);
        }
        public DataTable GetBillInfo(string editionname)
        {
            return dal.GetBillInfo(editionname);
        }
        public DataTable GetOrderBillInfo(string editionname)
        {
            return dal.GetOrderBillInfo(editionname);
        }
        public DataTable GetShenHe(string editionname, string vchtype)
        {
            return dal.GetShenHe(editionname,vchtype);
        }
        /// <summary>
        /// editionname, vchcode and operatorid are forwarded in this order; as with the other
        /// string-only methods, a mix-up would reach the data layer unnoticed.
        /// </summary>
        public DataTable GetBillState(string editionname, string vchcode, string operatorid)
        {
            return dal.GetBillState(editionname,vchcode,operatorid);
        }
        public DataTable GetShenHeName(string editionname, string etypeid)
        {
            return dal.GetShenHeName(editionname,etypeid);
        }
        public DataTable GetZhiDanrenId(string editionname, string vchcode)
        {
            return dal.GetZhiDanrenId(editionname,vchcode);
        }
    }
}
