/*
 * Provides a business-layer facade over RenrevexDAL.Belrator_Data for user records, register
 * information, stop flags and login dates. Every public method passes its arguments unchanged to
 * the matching method on one private data-access instance and returns that result as is. Bool,
 * int, string and DataTable results, and any exceptions, therefore come straight from the data
 * layer. No method adds validation, caching or state of its own, so any call order callers need is
 * set by the data layer, not here.
 */
using System;
using System.Data;
using Model;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_Data
    /// </summary>
    public class Belrator_Data
    {
        /// <summary>
        /// Created once when the facade is constructed and never replaced, since it is readonly.
        /// Every method below routes through this single object, so two facade instances hold two
        /// separate data-access objects.
        /// </summary>
        private readonly RenrevexDAL.Belrator_Data dal = new RenrevexDAL.Belrator_Data();
        #region  BasicMethod
        public bool IFeXISTdATa()
        {
            return dal.IFeXISTdATa();
        }
        /// <summary>
        /// The flag arrives as a string rather than a bool, so any text is forwarded unchanged and
        /// its format is up to the data layer.
        /// </summary>
        public bool deleted(string Guid, string deleted)
        {
            return dal.deleted(Guid, deleted);
        }
        public bool UpdateUserUpID(string Guid, string upid)
        {
            return dal.UpdateUserUpID(Guid, upid);
        }
        /// <summary>
        /// Returns the data layer's int directly; this layer applies no default and no range check.
        /// </summary>
        public int GetZT()
        {
            return dal.GetZT();
        }
        public bool UpdateOneByJIE(string UpdateOneByJIE)
        {
            return dal.UpdateOneByJIE(UpdateOneByJIE);
        }
        public bool UpdateOne(string imie)
        {
            return dal.UpdateOne(imie);

        }
        public bool UpdateOnelizhi(string imie)
        {
            return dal.UpdateOnelizhi(imie);

        }
        public bool UodateLoginDate(string date)
        {
            return dal.UodateLoginDate(date);
        }
        public bool UpdateUser(string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {

            return dal.UpdateUser(GUID, USEPEOPLE, PHONETYPE, PHONETEL);
        }
        public bool DeleteAllUser()
        {

            return dal.DeleteAllUser();
        }
        public bool DeleteUser(string guid)
        {

            return dal.DeleteUser(guid);
        }
        /// <summary>
        /// The four strings are forwarded by position: guid, login id, name, then the last one.
        /// Swapping two of them still compiles but sends them swapped.
        /// </summary>
        public bool insertuser(string guid, string loginid, string name, string inie)
        {

            return dal.insertuser(guid, loginid, name, inie);
        }
        /// <summary>
        /// Detdeleteone and deleteone take the same int count; the first returns a DataTable and
        /// the second a bool, and this class never calls one from the other.
        /// </summary>
        public DataTable Detdeleteone(int count)
        {
            return dal.Detdeleteone(count);
        }
        public bool deleteone(int count)
        {
            return dal.deleteone(count);
        }
        public bool GetRegister()
        {

            return dal.GetRegister();
        }
        public DataTable GetRegisterID()
        {
            return dal.GetRegisterID();
        }
        public DataTable GetRegisterIDByDesc()
        {
            return dal.GetRegisterIDByDesc();
        }
        /// <summary>
        /// Eleven strings go through by position with id last. Usercount and Payfor stay strings
        /// here, so this layer does no numeric conversion or check.
        /// </summary>
        public bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id)
        {
            return dal.UpdateGetRegisterID(Cusercode, Company, Sheng, Shi, RegisterType, Person, Tel, Usercount, Payfor, banben, id);

        }

        public DataTable GetRegisterIDIstop()
        {
            return dal.GetRegisterIDIstop();


        }

        public string GetTijiao()
        {

            return dal.GetTijiao();
        }

        public bool deleteinfo(string pcid, string uniqueid)
        {
            return dal.deleteinfo(pcid, uniqueid);

        }

        public bool insertinfo(string pcid, string uniqueid)
        {

            return dal.insertinfo(pcid, uniqueid);

        }
        /// <summary>
        /// Twelve positional strings, type first and banben last. The parameter is spelled PayFor
        /// here and Payfor in UpdateGetRegisterID; only callers using named arguments see the
        /// difference.
        /// </summary>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode,
         string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben)
        {

            
            return dal.Updatep(type, uniqueid, pcid, Cusercode, Company, Sheng, Shi, Person, Tel, Usercount, PayFor, banben);
        }

        public DataTable GetAllRegisterInfo()
        {
            return dal.GetAllRegisterInfo();
        }
        public string GetIfRegister()
        {

            return dal.GetIfRegister();
        }
        /// <summary>
        /// Takes a Model.Belrator_Register instead of loose strings, so all values to update travel
        /// to the data layer as one argument.
        /// </summary>
        public bool Update(Model.Belrator_Register model)
        {
            return dal.Update(model);
        }


        public DataTable GetDataBy()
        {
            return dal.GetDataBy();

        }

        public bool updateisstop(string isstop)
        {
            return dal.updateisstop(isstop);
        }
        public DataTable GetAll()
        {

            return dal.GetAll();
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllregister()
        {


            return dal.GetAllregister();
        }

        public DataTable GetData()
        {

            return dal.GetData();
        }

        /// <summary>
        /// IfRegister returns bool while GetIfRegister returns string; they are separate data-layer
        /// calls and neither is derived from the other here.
        /// </summary>
        public bool IfRegister()
        {
            return dal.IfRegister();
        }

        public DataTable GetMacAddress()
        {
            return dal.GetMacAddress();
        }
        public DataTable GetUserLife()
        {
            return dal.GetUserLife();

        }

        public DataTable Getpc()
        {
            return dal.Getpc();
        }
        public string GetUsertype()
        {
            return dal.GetUsertype();
        }
        public string GetLasttime()
        {
            return dal.GetLasttime();
        }
        public DataTable GetShiyong()
        {
            return dal.GetShiyong();
        }

        public string GetUserCount()
        {
            return dal.GetUserCount();
        }
        public string GetRegistertime()
        {
            return dal.GetRegistertime();
        }


        public bool UpdateSettrue(string guid, string isstop)
        {
            return dal.UpdateSettrue(guid, isstop);
        }
        public string GetCount()
        {
            return dal.GetCount();

        }
        public string GetCountBylizhi()
        {
            return dal.GetCountBylizhi();
        }

        public DataTable GetUserRegisterInfo()
        {
            return dal.GetUserRegisterInfo();
        }
        public DataTable GetisstopUserRegisterInfo()
        {
            return dal.GetisstopUserRegisterInfo();
        }
        /// <summary>
        /// The five filters are forwarded in the order imie, name, type, tel, deleted. Empty or
        /// null values are passed on as given, so how they filter is decided by the data layer.
        /// </summary>
        public DataTable GetisstopUserRegister(string imie,string name,string type,string tel,string deleted)
        {
            return dal.GetisstopUserRegister(imie,name,type,tel,deleted);
        }

        public bool DelAllUser()
        {
            return dal.DelAllUser();
        }
        #region  ExtensionMethod

        public int GetUserRegisterCount()
        {
            return dal.GetUserRegisterCount();
        }
        /// <summary>
        /// Overload of the parameterless GetUserRegisterInfo; the compiler picks this one when four
        /// strings are given, forwarding name, type, xu and tel in that order.
        /// </summary>
        public DataTable GetUserRegisterInfo(string name,string type,string xu,string tel)
        {
            return dal.GetUserRegisterInfo(name,type,xu,tel);
        }
        #endregion


        #endregion  BasicMethod

        /// <summary>
        /// Sits outside both regions but works like the rest: isstop and num are forwarded as
        /// strings and the bool result is returned unchanged.
        /// </summary>
        public bool QiUser(string isstop, string num)
        {
            return dal.QiUser(isstop, num);
        }
    }
}
