/*
 * Routes bill, notice and reviewer queries to RenrevexDAL.Belrator_Pigeon through one readonly
 * data-access object created with each instance. Each method forwards its arguments in order and
 * returns the DataTable or bool it gets back without change.
 */
using System.Data;
using Model;
using System.Data.SqlClient;


namespace IxmeRio
{
    public class Belrator_Pigeon
    {
        private readonly RenrevexDAL.Belrator_Pigeon dal = new RenrevexDAL.Belrator_Pigeon();
        /// <summary>
        /// Both filters are strings, type then zt, passed on in that order.
        /// </summary>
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
        /// loginid, loginname and imie are positional. Unlike the Get methods, which return tables,
        /// this one returns bool.
        /// </summary>
        public bool Update(string loginid, string loginname, string imie)
        {
            return dal.Update(loginid, loginname, imie);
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
        /// The record number is a string here, though Belrator_Plan takes an int for its Nub.
        /// </summary>
        public bool deleted(string nub)
        {
            return dal.deleted(nub);
        }
        /// <summary>
        /// ifdeleted takes the same string nub as deleted but returns its own bool; this class
        /// never links the two. Callers wanting a check before removal must make both calls
        /// themselves, in order.
        /// </summary>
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
            return dal.GetOURBillInfo(editionname);
        }

        public DataTable GetBillInfo(string editionname)
        {
            return dal.GetBillInfo(editionname);

        }
        public DataTable GetOrderBillInfo(string editionname)
        {
            return dal.GetOrderBillInfo(editionname);
        }

        /// <summary>
        /// Each method from here on takes editionname first, followed by its extra keys such as
        /// vchtype, vchcode, operatorid or etypeid in the order shown.
        /// </summary>
        public DataTable GetShenHe(string editionname, string vchtype)
        {
            return dal.GetShenHe(editionname,vchtype);
        }

        public DataTable GetBillState(string editionname, string vchcode, string operatorid)
        {
            return dal.GetBillState(editionname, vchcode, operatorid);
        }
        public DataTable GetShenHeName(string editionname, string etypeid)
        {
            return dal.GetShenHeName(editionname, etypeid); 
        }

        public DataTable GetZhiDanrenId(string editionname, string vchcode)
        {
            return dal.GetZhiDanrenId(editionname, vchcode);
        
        }
      

    }
}
