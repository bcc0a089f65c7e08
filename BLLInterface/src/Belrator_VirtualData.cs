/*
 * Exposes phone-registration and account operations by forwarding each call, with its arguments
 * unchanged and in the same order, to one data-access object in the dal field. Each method returns
 * that object's result as is. No method here checks input or catches exceptions, so null
 * arguments, failures and return codes are whatever the data-access layer produces.
 */
using Model;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using DBUtility;
using Model.JsonClass;
using System.Security.Cryptography;

namespace BLL.Interface
{
    /// <summary>
    /// Phone registration and account lookup for staff devices.
    /// </summary>
    public class Belrator_VirtualData
    {
        /// <summary>
        /// Created once for each instance and shared by every method, so all calls on the same
        /// instance reach the same data-access object.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_VirtualData dal = new DBUtility.PhoneInterface.Belrator_VirtualData();

        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL, string name)
        {
            return dal.UpdateUser(DbName, GUID, USEPEOPLE, PHONETYPE, PHONETEL, name);
        }

        //md5解密
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            return dal.MD5Decrypt(CDKEY, sKey);
        }

        public DataTable GetDataa(string DbName, string name)
        {
            return dal.GetDataa(DbName, name);
        }

        public bool GetRegisterr(string DbName)
        {
            return dal.GetRegisterr(DbName);
        }

        /// <summary>
        /// All nine parameters are strings in a fixed order, so a swapped argument still compiles;
        /// the returned string comes back unchanged from the data-access layer.
        /// </summary>
        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople, string virtualname)
        {
            return dal.Register(DbName, ifupdate, Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople, virtualname);
        }

        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, string vname)
        {
            return dal.GetisstopUserRegister(DbName, imie, name, type, tel, vname);
        }

        public string GetPCMACaddress(string name)
        {
            return dal.GetPCMACaddress(name);
        }

        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            return dal.UpdateUserUpID(DbName, Guid, upid, name);
        }

        public bool UpdateOne(string DbName, string imie, string name)
        {
            return dal.UpdateOne(DbName, imie, name);
        }
    }
}
