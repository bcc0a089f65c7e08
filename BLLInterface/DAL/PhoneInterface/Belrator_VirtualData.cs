using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 虚拟账号的手机注册: a virtual account keeps its licence record and phones in its own
    /// database on the same server, named by the virtual name (see TestZT); an empty name is DbName.
    /// </summary>
    public class Belrator_VirtualData : Belrator_Data
    {
        public Belrator_VirtualData()
        { }

        private static string Db(string DbName, string name)
        {
            return string.IsNullOrEmpty(name) ? DbName : name;
        }

        /// <summary>
        /// 虚拟账号的机器码: this machine's MAC address and the virtual name
        /// </summary>
        public string GetPCMACaddress(string name)
        {
            return GetPCMACaddress() + name;
        }

        public DataTable GetDataa(string DbName, string name)
        {
            return GetDataa(Db(DbName, name));
        }

        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople, string virtualname)
        {
            return Save(Db(DbName, virtualname), "", GetPCMACaddress(virtualname), ifupdate, Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople);
        }

        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, string vname)
        {
            return GetisstopUserRegister(Db(DbName, vname), imie, name, type, tel);
        }

        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL, string name)
        {
            return UpdateUser(Db(DbName, name), GUID, USEPEOPLE, PHONETYPE, PHONETEL);
        }

        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            return UpdateUserUpID(Db(DbName, name), Guid, upid);
        }

        public bool UpdateOne(string DbName, string imie, string name)
        {
            return UpdateOne(Db(DbName, name), imie);
        }
    }
}
