/*
 * Business-layer facade over one WlgjDAL.Belrator_Sign instance. All methods forward their
 * arguments unchanged and return the DAL's result. The numbered GetTable…GetTable6 queries differ
 * in which filters they take (time ranges, employee, customer, LodeId, PJ, PtypeId), and each one
 * maps to the DAL method with the same number.
 */
using System;
using System.Data;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_Sign
    /// </summary>
    public class Belrator_Sign
    {
        private readonly WlgjDAL.Belrator_Sign dal = new WlgjDAL.Belrator_Sign();
        public Belrator_Sign()
        { }
        #region  ExtensionMethod
        public DataTable GetTable(string starttime, string endtime,string Emp,string Cus,string Type)
        {
            return dal.GetTable(starttime,endtime,Emp,Cus,Type);
        }
        /// <summary>
        /// The only GetTable variant that also takes EditionName and loginid, and it passes both
        /// through in the given order.
        /// </summary>
        public DataTable GetTable1(string EditionName,string starttime, string endtime,string EtypeId,string BtypeId,string loginid)
        {
            return dal.GetTable1(EditionName,starttime, endtime,EtypeId,BtypeId,loginid);
        }
        public DataTable GetTable2(string LodeId,string BtypeId, string Time)
        {
            return dal.GetTable2(LodeId, BtypeId, Time);
        }
        public DataTable GetTable3(string BtypeId, string EtypeId,string PJ, string BeginTime, string EndTime)
        {
            return dal.GetTable3(BtypeId, EtypeId, PJ, BeginTime, EndTime);
        }
        public DataTable GetTable4(string LodeId, string EtypeId, string Time)
        {
            return dal.GetTable4(LodeId, EtypeId, Time);
        }
        public DataTable GetTable5(string BeginTime, string EndTime,string EtypeId,string PtypeId)
        {
            return dal.GetTable5(BeginTime, EndTime,EtypeId,PtypeId);
        }

        public DataTable GetTable6(string EtypeId)
        {
            return dal.GetTable6(EtypeId);
        }
        public DataTable GetBaidubtySelect()
        {
            return dal.GetBaidubtySelect();
        }

        /// <summary>
        /// Pairs with GetMorePower: the value is written as a string and read back as a string,
        /// with no conversion in this layer.
        /// </summary>
        public bool UpdateMorePower(string Num)
        {
            return dal.UpdateMorePower(Num);
        }

        public string GetMorePower()
        {
            return dal.GetMorePower();
        }

        #endregion  ExtensionMethod
    }
}
