/*
 * Business-layer class in which every method forwards its arguments unchanged to one
 * DBUtility.PhoneInterface.Belrator_Data instance and returns that result, so all SQL, checks and
 * errors are handled there.
 */
using System;
using System.Data;
using Maticsoft.Common;
using Model;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace BLL.Interface
{
    public class Belrator_Data
    {
        /// <summary>
        /// The only state; it is created with the object and shared by all methods.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_Data dal = new DBUtility.PhoneInterface.Belrator_Data();
        public bool deleted(string DbName, string Guid, string deleted)
        {
            return dal.deleted(DbName, Guid, deleted);
        }
        /// <summary>
        /// jqgrid分页
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie,string name, string type,string tel,int pageSize, int pIndex, ref int recordCount, string order)
        {
            // recordCount is passed by ref so the data layer can write the total row count back to
            // the caller, alongside the page of pageSize rows at index pIndex.
            return dal.GetisstopUserRegister(DbName, imie, name, type, tel,pageSize, pIndex, ref recordCount, order);
        }
        public DataTable GetRegister(string DbName, string where)
        {
            // where goes to the data layer as given; filter text built by callers reaches it
            // unchanged.
            return dal.GetRegister(DbName, where);
        }
        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            return dal.UpdateUser(DbName, GUID, USEPEOPLE, PHONETYPE, PHONETEL);
        }

        public string MD5Decrypt(string CDKEY, string sKey)
        {
            // Unlike the database methods, this call takes no DbName and works on the two strings
            // passed in.
            return dal.MD5Decrypt(CDKEY, sKey);
        }
        public DataTable GetDataa(string DbName)
        {
            return dal.GetDataa(DbName);
        }
        public bool GetRegisterr(string DbName)
        {
            return dal.GetRegisterr(DbName);
        }
        /// <summary>
        /// 更新或保存    PHONE同上接口 令牌直接验证接口
        /// </summary>
        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople)
        {
            // ifupdate is passed as a string and its values are interpreted by the data layer.
            return dal.Register(DbName, ifupdate, Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople);
        }
    
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel)
        {
            // Overload without the paging arguments or the ref record count.
            return dal.GetisstopUserRegister(DbName, imie, name, type, tel);
        }
        public string GetPCMACaddress()
        {
            // No database name is passed; the address string comes straight from the data layer.
            return dal.GetPCMACaddress();
        }
        public bool UpdateUserUpID(string DbName, string Guid, string upid)
        {
            return dal.UpdateUserUpID(DbName, Guid, upid);
        }
        public bool UpdateOne(string DbName, string imie)
        {
            return dal.UpdateOne(DbName, imie);
        }
    }
}
