/*
 * Registers phones against the account set's licence row, and lists, edits, stops and flags the
 * registered phones. Save reads the licence and looks the phone up by IMEI among rows not marked
 * deleted. It then checks, in this order, whether the phone is stopped, whether a seat is free for
 * a new phone and whether the licence is valid for this machine's MAC address, and only then
 * inserts or updates the row. Every statement goes through Query or Execute with named parameters.
 * The two filtered listings share UserFilter and its four parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机注册: the phones of the account set DbName (Belrator_UserRegister) registered against
    /// the seats of its licence record (Belrator_Register), the tables of RenrevexDAL.Belrator_Data.
    /// </summary>
    public partial class Belrator_Data
    {
        public Belrator_Data()
        { }

        /// <summary>
        /// Column list shared by the listings and by Save's lookup of a phone; it ends in a space
        /// so a where clause can follow directly.
        /// </summary>
        private const string UserColumns = "select Num,GUID,LoginID,LoginName,IMEI,UsePeople,PhoneType,PhoneTel,UpID,BTypeID,IsStop,Lizhi,Deleted,RegisterDate from Belrator_UserRegister ";

        /// <summary>
        /// 查询条件: an empty value is no condition, the name matches in part
        /// </summary>
        private const string UserFilter = "where (@IMEI='' or IMEI=@IMEI) and isnull(LoginName,'') like @LoginName and (@PhoneType='' or PhoneType=@PhoneType) and (@PhoneTel='' or PhoneTel=@PhoneTel) ";

        /// <summary>
        /// Every string parameter of this class is typed NVarChar(200), whatever the column; the
        /// paging integers are built separately as Int.
        /// </summary>
        private static SqlParameter Parameter(string name, object value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, 200);
            parameter.Value = value;
            return parameter;
        }

        private static bool Execute(string DbName, string sql, params SqlParameter[] parameters)
        {
            // True when the statement changed at least one row, so an update that matches no GUID
            // or IMEI gives false.
            return ManyDbUtil.FastSql(DbName, sql, parameters) > 0;
        }

        private static DataTable Query(string DbName, string sql, params SqlParameter[] parameters)
        {
            // Only the first result table is returned; count queries read their single value from
            // its first row and column.
            return ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0];
        }

        private static SqlParameter[] UserFilterParameters(string imie, string name, string type, string tel)
        {
            // Null values become "" so the "@X=''" branch of UserFilter turns that condition off.
            // The name is wrapped in wildcards, so "li" becomes "%li%", and a null or empty name
            // gives "%%", which with isnull matches every row, even a null LoginName.
            return new SqlParameter[] {
                    Parameter("@IMEI", imie ?? ""),
                    Parameter("@LoginName", "%" + name + "%"),
                    Parameter("@PhoneType", type ?? ""),
                    Parameter("@PhoneTel", tel ?? "")};
        }

        /// <summary>
        /// 本机MAC地址, empty when there is none
        /// </summary>
        public string GetPCMACaddress()
        {
            // Loopback adapters are skipped, and an address of only zeros such as "000000000000"
            // trims to empty and is passed over; the first remaining adapter, in the order the
            // system lists them, gives the result.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(mac => mac.Trim('0').Length > 0) ?? "";
        }

        /// <summary>
        /// 授权记录, with the database server's date (Today)
        /// </summary>
        public DataTable GetDataa(string DbName)
        {
            return Query(DbName, "select FirstStartTime,Pchardware,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop,getdate() as Today from Belrator_Register");
        }

        /// <summary>
        /// 账套是否已注册
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            DataTable licence = GetDataa(DbName);
            // Only the first licence row is checked; an empty edition accepts any Type, and the
            // machine code is this computer's MAC address.
            return licence.Rows.Count > 0 && Registered(licence.Rows[0], "", GetPCMACaddress());
        }

        /// <summary>
        /// 授权是否有效: registered, not stopped, not past its end date, of the edition asked for (any
        /// when empty), and its key, decrypted with the machine code, gives its seat count
        /// </summary>
        protected bool Registered(DataRow licence, string EditionName, string machine)
        {
            // Both values are read as strings, so a DBNull column becomes "".
            string end = Convert.ToString(licence["RegisterEndTime"]), seats = Convert.ToString(licence["RegisterUsercount"]);
            DateTime endDate;
            // The end date is compared with the database server's date, not this machine's clock,
            // and an end date equal to Today still passes. An empty end date means no expiry,
            // while a non-empty one that does not parse fails. IsStop is compared with "True", the
            // string form of a true bit value.
            return Convert.ToString(licence["RegisterTime"]) != "" && Convert.ToString(licence["IsStop"]) != "True"
                && (end == "" || DateTime.TryParse(end, out endDate) && endDate.Date >= Convert.ToDateTime(licence["Today"]).Date)
                && (string.IsNullOrEmpty(EditionName) || Convert.ToString(licence["Type"]) == EditionName)
                && seats != "" && MD5Decrypt(Convert.ToString(licence["RegisterHardWareInfo"]), machine) == seats;
        }

        /// <summary>
        /// 更新或保存 PHONE同上接口 令牌直接验证接口: 0 saved (a registered phone is updated when
        /// ifupdate is "1", else passes), 1 the account set is not registered, 2 no seat is free,
        /// 3 the phone is stopped
        /// </summary>
        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople)
        {
            return Save(DbName, "", GetPCMACaddress(), ifupdate, Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople);
        }

        /// <summary>
        /// 经销商版: the licence must be of the edition EditionName
        /// </summary>
        public static string Register(string DbName, string EditionName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople)
        {
            Belrator_Data data = new Belrator_Data();
            return data.Save(DbName, EditionName, data.GetPCMACaddress(), ifupdate, Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople);
        }

        protected string Save(string DbName, string EditionName, string machine, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople)
        {
            DataTable licence = GetDataa(DbName);
            if (licence.Rows.Count == 0)
            {
                // A set with no licence row at all gets the same answer as an invalid licence.
                return "1";
            }
            // Only rows not marked deleted are found, so a phone deleted earlier is treated as new
            // and inserted again.
            DataTable phone = Query(DbName, UserColumns + "where IMEI=@IMEI and isnull(Deleted,'0')='0'", Parameter("@IMEI", Phonenum));
            // A stopped phone is refused before any seat or licence check, so it gets "3" even
            // when the licence is invalid.
            if (phone.Rows.Count > 0 && Convert.ToString(phone.Rows[0]["IsStop"]) == "1")
            {
                return "3";
            }
            int seats;
            // An empty or non-numeric seat count leaves seats at 0, so every new phone then gets
            // "2".
            int.TryParse(Convert.ToString(licence.Rows[0]["RegisterUsercount"]), out seats);
            // Seats are only counted for a new phone. For example, with 5 seats and 5 rows not
            // deleted, a new IMEI gets "2" while an already registered one goes on. Because this
            // runs before the licence check, a full set without a valid licence answers "2" rather
            // than "1".
            if (phone.Rows.Count == 0 && Convert.ToInt32(Query(DbName, "select count(1) from Belrator_UserRegister where isnull(Deleted,'0')='0'").Rows[0][0]) >= seats)
            {
                return "2";
            }
            if (!Registered(licence.Rows[0], EditionName, machine))
            {
                return "1";
            }
            // A new GUID is made on every call, but only the insert uses it; the update leaves the
            // row's GUID as it was.
            SqlParameter[] parameters = {
                    Parameter("@IMEI", Phonenum),
                    Parameter("@PhoneType", PhoneType),
                    Parameter("@PhoneTel", PhoneTel),
                    Parameter("@LoginID", loginid),
                    Parameter("@LoginName", loginname),
                    Parameter("@UsePeople", UsePeople),
                    Parameter("@GUID", Guid.NewGuid().ToString())};
            if (phone.Rows.Count == 0)
            {
                Execute(DbName, "insert into Belrator_UserRegister(GUID,LoginID,LoginName,IMEI,UsePeople,PhoneType,PhoneTel) values (@GUID,@LoginID,@LoginName,@IMEI,@UsePeople,@PhoneType,@PhoneTel)", parameters);
            }
            else if (ifupdate == "1")
            {
                // Updates by IMEI among rows not deleted and leaves IsStop, UpID and Deleted
                // unchanged; when ifupdate is not "1", an existing phone is left alone and still
                // gets "0".
                Execute(DbName, "update Belrator_UserRegister set LoginID=@LoginID,LoginName=@LoginName,UsePeople=@UsePeople,PhoneType=@PhoneType,PhoneTel=@PhoneTel where IMEI=@IMEI and isnull(Deleted,'0')='0'", parameters);
            }
            return "0";
        }

        /// <summary>
        /// 按条件得到手机
        /// </summary>
        public DataTable GetRegister(string DbName, string where)
        {
            // The where text goes into the SQL as written; blank text lists every phone, including
            // stopped and deleted ones.
            return Query(DbName, UserColumns + (where.Trim() != "" ? "where " + where : "") + " order by Num");
        }

        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel)
        {
            return Query(DbName, UserColumns + UserFilter + "order by Num", UserFilterParameters(imie, name, type, tel));
        }

        /// <summary>
        /// jqgrid分页: page pIndex (from 1) of pageSize rows, recordCount the rows of every page
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, int pageSize, int pIndex, ref int recordCount, string order)
        {
            // The total uses the same filter with a fresh parameter set, because an SqlParameter
            // can belong to only one command's collection at a time.
            recordCount = Convert.ToInt32(Query(DbName, "select count(1) from Belrator_UserRegister " + UserFilter, UserFilterParameters(imie, name, type, tel)).Rows[0][0]);
            // Pages count from 1, and a pIndex of 0 or below reads as the first page; for example,
            // pIndex 3 with pageSize 20 gives @start 40, which returns rows 41 to 60.
            SqlParameter[] parameters = UserFilterParameters(imie, name, type, tel).Concat(new[] {
                    new SqlParameter("@start", SqlDbType.Int) { Value = Math.Max(pIndex - 1, 0) * pageSize },
                    new SqlParameter("@size", SqlDbType.Int) { Value = pageSize }}).ToArray();
            // OFFSET/FETCH needs an ORDER BY, so Num is used when order is empty; a non-empty
            // order is placed into the SQL as written.
            return Query(DbName, UserColumns + UserFilter + "order by " + (string.IsNullOrEmpty(order) ? "Num" : order) + " offset @start rows fetch next @size rows only", parameters);
        }

        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            return Execute(DbName, "update Belrator_UserRegister set UsePeople=@UsePeople,PhoneType=@PhoneType,PhoneTel=@PhoneTel where GUID=@GUID",
                Parameter("@GUID", GUID), Parameter("@UsePeople", USEPEOPLE), Parameter("@PhoneType", PHONETYPE), Parameter("@PhoneTel", PHONETEL));
        }

        /// <summary>
        /// 删除标记: "1" deleted, "0" in use again
        /// </summary>
        public bool deleted(string DbName, string Guid, string deleted)
        {
            // Only the flag changes: the row still appears in the listings, but Save no longer
            // finds it or counts it as a seat.
            return Execute(DbName, "update Belrator_UserRegister set Deleted=@Deleted where GUID=@GUID", Parameter("@GUID", Guid), Parameter("@Deleted", deleted));
        }

        public bool UpdateUserUpID(string DbName, string Guid, string upid)
        {
            return Execute(DbName, "update Belrator_UserRegister set UpID=@UpID where GUID=@GUID", Parameter("@GUID", Guid), Parameter("@UpID", upid));
        }

        /// <summary>
        /// 停用该手机
        /// </summary>
        public bool UpdateOne(string DbName, string imie)
        {
            // Stops every row with this IMEI, including deleted ones; Save then answers "3" for
            // this phone as long as a row that is not deleted exists.
            return Execute(DbName, "update Belrator_UserRegister set IsStop='1' where IMEI=@IMEI", Parameter("@IMEI", imie));
        }
    }
}
