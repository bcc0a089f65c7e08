/*
 * Every method on Install passes its arguments unchanged to the same-named method of one readonly
 * RenrevexDAL.Install instance and returns its result, or nothing for DeletedB. Many return a bool
 * that is handed back as is, so a false from the data layer is the only failure signal apart from
 * exceptions, which are not caught here. The class keeps no state of its own, so it imposes no
 * order on calls such as CreateDB, CreateZt, SQLInstallTable and SQLTableInstallData. Any required
 * sequence must be kept by callers.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.DBUtility;//Please add references
namespace IxmeRio
{
    public class Install
    {
        /// <summary>
        /// Shared by every method and readonly, so each call on one Install object reaches the same
        /// data-access instance.
        /// </summary>
        private readonly RenrevexDAL.Install dal=new RenrevexDAL.Install();
        public Install()
        { }

        public List<string> GetPCMACaddressList()
        {
            return dal.GetPCMACaddressList();
        }
        public string GetDataDeal()
        {
            return dal.GetDataDeal();
        }
        public string GetPCMACaddress()
        {
            return dal.GetPCMACaddress();

        }
        public bool IsOpen()
        {
            return dal.IsOpen();
        }
        public DataTable GetTable()
        {
            return dal.GetTable();
        }
        /// <summary>
        /// Returns void, so a caller cannot tell from the result whether DeletedB did anything.
        /// </summary>
        public void DeletedB()
        {
            dal.DeletedB();
        }
        public DataTable GetSqlProcedure_SerEdition()
        {
            return dal.GetSqlProcedure_SerEdition();
        }
        public bool IsNew()
        {
            return dal.IsNew();
        }
        /// <summary>
        /// Returns the data layer's PubReturnExTable object as is; EditionType is forwarded without
        /// checks.
        /// </summary>
        public PubReturnExTable GetLoginUserSqlStr(string EditionType)
        {
            return dal.GetLoginUserSqlStr(EditionType);
        }
        public bool GetTableInstall()
        {
           return dal.GetTableInstall();
        }
        public bool SQLInstallTable()
        {
            return dal.SQLInstallTable();
        }
        /// <summary>
        /// All four strings go to the data layer in the same order; since they share one type, a
        /// swapped argument would compile and not be caught here.
        /// </summary>
        public bool SQLTableInstallData(string SqlDbs, string SerVer, string SerEdition, string EditionName)
        {
            return dal.SQLTableInstallData(SqlDbs, SerVer, SerEdition, EditionName);
        }
        public bool Initial_Belrator_UserLimit(string EditionName)
        {
            return dal.Initial_Belrator_UserLimit(EditionName);
        }
        public bool InstallProcedureUpdateSysData(string SerVer, string SerEdition, string EditionName)
        {
             return  dal.InstallProcedureUpdateSysData(SerVer,SerEdition,EditionName);
        }
        public bool UpdateDataEdition(string EditionName)
        {
            return dal.UpdateDataEdition(EditionName);
        }
        public bool BelratorSysdataWork(string SqlDbs, string EditionName, string SerVer, string SerEdition, bool CopyRightShow)
        {
            return dal.BelratorSysdataWork(SqlDbs, EditionName, SerVer, SerEdition, CopyRightShow);
        }
        public bool CreateDB()
        {
            return dal.CreateDB();
        }
        public bool CreateZt()
        {
            return dal.CreateZt();
        }
        public bool InsertPtypeImg(string Editionname)
        {
            return dal.InsertPtypeImg(Editionname);
        }
        public bool Belrator_PriceType(string EditionName)
        {
            return dal.Belrator_PriceType(EditionName);
        }
        public bool UpdateCusLode()
        {
            return dal.UpdateCusLode();
        }



        /// <summary>
        /// These eight lookups come in pairs: each ...ZT method takes one id, and each
        /// GetIfRalmevel... method takes an etypeid plus that id, in that order.
        /// </summary>
        public DataTable GetBtypeZT(string btypeid)
        {
            return dal.GetBtypeZT(btypeid);
        }
        public DataTable GetIfRalmevelBtype(string etypeid, string Btypeid)
        {
            return dal.GetIfRalmevelBtype(etypeid, Btypeid);
        }
        public DataTable GetPtypeZT(string ptypeid)
        {
            return dal.GetPtypeZT(ptypeid);
        }
        public DataTable GetIfRalmevelPtype(string etypeid, string ptypeid)
        {
            return dal.GetIfRalmevelPtype(etypeid, ptypeid);
        }
        public DataTable GetKtypeZT(string Ktypeid)
        {
            return dal.GetKtypeZT(Ktypeid);
        }
        public DataTable GetIfRalmevelKtype(string etypeid, string Ktypeid)
        {
            return dal.GetIfRalmevelKtype(etypeid, Ktypeid);
        }
        /// <summary>
        /// Belrator_PType has GetAtypeZT and GetIfRalmevelAtype with the same signatures, but here
        /// they go to RenrevexDAL.Install instead.
        /// </summary>
        public DataTable GetAtypeZT(string atypeid)
        {
            return dal.GetAtypeZT(atypeid);
        }
        public DataTable GetIfRalmevelAtype(string etypeid, string atypeid)
        {
            return dal.GetIfRalmevelAtype(etypeid, atypeid);
        }
    }
}
