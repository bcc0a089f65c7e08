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
        private readonly DBUtility.PhoneInterface.Belrator_VirtualData dal = new DBUtility.PhoneInterface.Belrator_VirtualData();

        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL, string name)
        {
            return false;
        }

        //md5解密
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            return null;
        }

        public DataTable GetDataa(string DbName, string name)
        {
            return null;
        }

        /// <summary>
        /// Always false, so callers see the database as not registered.
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            return false;
        }

        /// <summary>
        /// Returns null, not a status string; callers must check for null.
        /// </summary>
        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople, string virtualname)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty table.
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, string vname)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever name is passed.
        /// </summary>
        public string GetPCMACaddress(string name)
        {
            return null;
        }

        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            return false;
        }

        public bool UpdateOne(string DbName, string imie, string name)
        {
            return false;
        }
    }
}
