/*
 * Forwards reads and writes to one RenrevexDAL.belrator_userkaoqinset instance, created in the
 * constructor. Every argument is a string passed through unchanged, except GetMonthdate's int, so
 * formats for the time, range and ifPhoto values are whatever the DAL stores. Separate insert and
 * delete calls exist for the date entries and the login-id entries, and this class does not
 * enforce any order between them.
 */
using System.Data;

namespace IxmeRio
{
   public class belrator_userkaoqinset
    {
       private readonly RenrevexDAL.belrator_userkaoqinset dal;

       public belrator_userkaoqinset()
       {
           dal = new RenrevexDAL.belrator_userkaoqinset();
       }

        /// <summary>
        /// Ten strings are passed positionally. Since they share a type, swapping two arguments
        /// (such as the two late times) compiles without error and goes unnoticed.
        /// </summary>
        public bool insertdata(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2,string KaoqinoverTime,string KaoqinoverTime2,string Kaoqincompanyaddress,string Kaoqinrange,string ifPhoto)
        {
            return dal.insertdata(KaoqinWeeks, KaoqinBeginTime, KaoqinEndTime, KaoqinLAteTime, KaoqinLAteTime2, KaoqinoverTime, KaoqinoverTime2, Kaoqincompanyaddress, Kaoqinrange, ifPhoto);
        }
        /// <summary>
        /// Takes no arguments, so what it removes is fixed by the DAL method.
        /// </summary>
        public bool deletetdataloginid()
        {
            return dal.deletetdataloginid();
        }

        public string GetaDD()
        {
            return dal.GetaDD();
        }
        /// <summary>
        /// Also argument-free, like deletetdataloginid, but it is a distinct DAL call.
        /// </summary>
        public bool deletetdatadate()
        {
            return dal.deletetdatadate();
        }
        /// <summary>
        /// typee is forwarded alongside KaoqinDate with no validation.
        /// </summary>
        public bool insertdatadate(string KaoqinDate,string typee)
        {
            return dal.insertdatadate(KaoqinDate,typee);
        }

        public DataTable Getdatadate()
        {
            return dal.Getdatadate();
        }

        /// <summary>
        /// Both values are strings taken as given, including loginanem under that exact name.
        /// </summary>
        public bool insertdataloginid(string loginid,string loginanem)
        {
            return dal.insertdataloginid(loginid,loginanem);
        }

        public DataTable GetLoginid()
        {
            return dal.GetLoginid();
        }


        public DataTable Getdataset()
        {
            return dal.Getdataset();
        }
        public bool Update(string btypeid, string Longitude,string Latitude)
        {
            return dal.Update(btypeid, Longitude, Latitude);
        }

        /// <summary>
        /// aMonth is an int that is not range-checked here, so a value outside the usual month
        /// range goes straight to the DAL.
        /// </summary>
        public DataTable GetMonthdate(int aMonth)
        {
            return dal.GetMonthdate(aMonth);
        }
        #region WCF
        /// <summary>
        /// This region groups the a-prefixed lookups. The region label adds no behaviour of its
        /// own.
        /// </summary>
        public string GetNameById(string aLoginID)
        {
            return dal.GetNameById(aLoginID);
        }

        public System.Data.DataTable GetQDImageById(string aLoginID, string aQDate, string aFlag)
        {
            return dal.GetQDImageById(aLoginID, aQDate, aFlag);
        }

        /// <summary>
        /// The date bounds and aType are strings forwarded unchanged.
        /// </summary>
        public System.Data.DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType)
        {
            return dal.GetPunchListByUser(aLoginID, aStrDate, aEndDate, aType);
        }

        #endregion
    }
}
