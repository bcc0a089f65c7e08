/*
 * Forwards settings reads and updates to one RenrevexDAL.Belrator_UserPower instance. Unlike the
 * other wrappers, it depends on System.Windows.Forms: Update and Updateone hand a DataGridView
 * control plus an int to the DAL, so those two calls need a live grid object from the caller. The
 * other methods take plain strings or bytes and return the DAL's bool, DataTable or int as is.
 */
using RenrevexDAL;
using System.Windows.Forms;
using System.Data;

namespace IxmeRio
{
   public class Belrator_UserPower
    {
       private readonly RenrevexDAL.Belrator_UserPower dal;

       public Belrator_UserPower()
       {
           dal = new RenrevexDAL.Belrator_UserPower();
       }

        public DataTable GetSeal()
        {
            return dal.GetSeal();
        }
       /// <summary>
       /// The third argument i is a string here, while Update and Updateone take i as an int.
       /// </summary>
       public bool OneUpdate(string TypeValues,string Comment,string i)
       {
           return dal.OneUpdate(TypeValues,Comment,i);
       }
        /// <summary>
        /// GetSysId and GetSysIdone both return a bool for a SysId string, but they call different
        /// DAL methods.
        /// </summary>
        public bool GetSysId(string SysId)
        {
            return dal.GetSysId(SysId);
        }
        public DataTable GetListone(string EditionName)
        {
            return dal.GetListone(EditionName);
        }
        public bool Getdatata()
        {
            return dal.Getdatata();
        }

        public bool GetSysIdone(string SysId)
        {
            return dal.GetSysIdone(SysId);
        }
        public DataTable GetListbyone(string EditionName)
        {
            return dal.GetListbyone(EditionName);
        }

        public bool Updateonelog(string name)
        {
            return dal.Updateonelog(name);
        }
        public bool GetIfFou(string typename)
        {
            return dal.GetIfFou(typename);
        }
        /// <summary>
        /// Passes the grid control itself rather than extracted values, so this method cannot be
        /// called without a DataGridView instance.
        /// </summary>
        public bool Update(DataGridView Dgv_Data, int i)
       {
           return dal.Update(Dgv_Data,i);
       }
       public bool UpdateGESHI(string tine, string NAME)
       {
           return dal.UpdateGESHI(tine,NAME);
       }

       /// <summary>
       /// Same argument shape as UpdateGESHI, with TypeName in place of NAME. They are separate DAL
       /// calls.
       /// </summary>
       public bool UpdateSpecialset(string tine, string TypeName)
       {
           return dal.UpdateSpecialset(tine,TypeName);
       }

        /// <summary>
        /// Adds id, stockid and setid to the same grid-and-int pair that Update takes.
        /// </summary>
        public bool Updateone(DataGridView Dgv_Data, int i, string id, string stockid, string setid)
        {
            return dal.Updateone(Dgv_Data, i,id,stockid,setid);
        }

        /// <summary>
        /// UpdateTimeset and UpdateTimeSpanSign each take one tine string and call distinct DAL
        /// methods.
        /// </summary>
        public bool UpdateTimeset(string tine)
        {
            return dal.UpdateTimeset(tine);
        }
        public bool UpdateTimeSpanSign(string tine)
        {
            return dal.UpdateTimeSpanSign(tine);
        }

        /// <summary>
        /// Takes only image bytes and returns the DAL's int. Nothing else identifies the record at
        /// this layer.
        /// </summary>
        public int AddSeal( byte[] imageBytes)
        { 
            return dal.AddSeal( imageBytes);
        }
        /// <summary>
        /// GetList, GetDefPriceID and PhoneGetList share one EditionName argument but run separate
        /// DAL queries.
        /// </summary>
        public DataTable GetList(string EditionName)
        {
            return dal.GetList(EditionName);
        }
        public DataTable GetDefPriceID(string EditionName)
        {
            return dal.GetDefPriceID(EditionName);
        }

        public DataTable GeTtime()
        {
            return dal.GeTtime();
        }

        public bool UpdateTimes(string UpdateTimes)
        {
            return dal.UpdateTimes(UpdateTimes);
        }

        public DataTable PhoneGetList(string EditionName)
        {
            return dal.PhoneGetList(EditionName);
        }
    }
}
