/*
 * Reads and writes the licensing tables of the configured database through util: a licence record,
 * the registered PCs with their customer details, and the registered phone users. Every statement
 * goes through the private helpers Parameter, Execute and Query. Values travel as nvarchar(200)
 * parameters, Execute reports success only when a row changed, and Query returns the first result
 * table. The licence methods read the first row of Belrator_Register and update every row, since
 * they use no where clause; Update inserts a row when its update touches none. Most phone-user
 * counts and lists keep only rows whose Deleted is '0' or null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 注册数据: the licence record (Belrator_Register), the registered PCs with their customer
    /// details (Belrator_RegisterInfo) and the registered phone users (Belrator_UserRegister).
    /// </summary>
    public class Belrator_Data
    {
        public Belrator_Data()
        { }

        private static SqlParameter Parameter(string name, object value)
        {
            // The parameter is nvarchar of size 200 whatever the value. A null value is sent as
            // DBNull, because ManyDbUtil.Run replaces it.
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, 200);
            parameter.Value = value;
            return parameter;
        }

        private static bool Execute(string sql, params SqlParameter[] parameters)
        {
            // Returns true only when at least one row changed. An update that matches nothing, or
            // an insert skipped by its not-exists guard, reports false.
            return util.FastSql(sql, parameters) > 0;
        }

        private static DataTable Query(string sql, params SqlParameter[] parameters)
        {
            // GetResultBySql gives the table a fresh GUID name on every call, so callers must take
            // it by position, not by name.
            return util.GetResultBySql(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 授权记录的一个字段, "" when there is no record
        /// </summary>
        private static string RegisterValue(string column)
        {
            // Only the first row is read, and any further licence rows are ignored. The column
            // name is joined into the SQL text, and every caller here passes a literal column
            // name. Convert.ToString turns a null column into "".
            DataTable table = Query("select " + column + " from Belrator_Register");
            return table.Rows.Count > 0 ? Convert.ToString(table.Rows[0][0]) : "";
        }

        #region 授权记录
        /// <summary>
        /// 是否有授权记录
        /// </summary>
        public bool IfRegister()
        {
            // Any row counts, whatever its values.
            return Query("select FirstStartTime from Belrator_Register").Rows.Count > 0;
        }

        /// <summary>
        /// 是否已注册: a registration time is recorded and the licence is not stopped
        /// </summary>
        public bool GetRegister()
        {
            // Registered means RegisterTime is not empty and IsStop is anything other than the
            // text 'True'. A null in either column compares as ''.
            return Query("select RegisterTime from Belrator_Register where isnull(RegisterTime,'')<>'' and isnull(IsStop,'')<>'True'").Rows.Count > 0;
        }

        /// <summary>
        /// 注册的版本, "" when not registered
        /// </summary>
        public string GetIfRegister()
        {
            return GetRegister() ? RegisterValue("Type") : "";
        }

        /// <summary>
        /// 注册状态: 0 no licence record or stopped, 1 not registered (trial), 2 registered
        /// </summary>
        public int GetZT()
        {
            // The checks run in order. With no licence row, or with the first row's IsStop exactly
            // 'True', the result is 0; otherwise it is 2 when GetRegister holds, else 1. Example:
            // a row with IsStop 'False' and an empty RegisterTime gives 1.
            if (!IfRegister() || GetTijiao() == "True")
            {
                return 0;
            }
            return GetRegister() ? 2 : 1;
        }

        /// <summary>
        /// 是否停用
        /// </summary>
        public string GetTijiao()
        {
            return RegisterValue("IsStop");
        }

        /// <summary>
        /// 更新是否停用
        /// </summary>
        public bool updateisstop(string isstop)
        {
            // There is no where clause, so every licence row is set. The call returns false when
            // the table is empty.
            return Execute("update Belrator_Register set IsStop=@IsStop", Parameter("@IsStop", isstop));
        }

        /// <summary>
        /// 保存授权记录; the first save adds it
        /// </summary>
        public bool Update(Model.Belrator_Register model)
        {
            return Update(model.FirstStartTime, model.Pchardware, model.RegisterTime, model.RegisterEndTime, model.RegisterUsercount,
                model.RegisterHardWareInfo, model.Type, model.IsStop);
        }

        /// <summary>
        /// Works as an upsert: the update runs first and overwrites every row. Only when it touches
        /// no row, meaning the table is empty, is a row inserted with the same values.
        /// </summary>
        protected bool Update(string FirstStartTime, string Pchardware, string RegisterTime, string RegisterEndTime, string RegisterUsercount,
            string RegisterHardWareInfo, string Type, string IsStop)
        {
            SqlParameter[] parameters = {
                    Parameter("@FirstStartTime", FirstStartTime),
                    Parameter("@Pchardware", Pchardware),
                    Parameter("@RegisterTime", RegisterTime),
                    Parameter("@RegisterEndTime", RegisterEndTime),
                    Parameter("@RegisterUsercount", RegisterUsercount),
                    Parameter("@RegisterHardWareInfo", RegisterHardWareInfo),
                    Parameter("@Type", Type),
                    Parameter("@IsStop", IsStop)};
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Register set FirstStartTime=@FirstStartTime,Pchardware=@Pchardware,RegisterTime=@RegisterTime,");
            strSql.Append("RegisterEndTime=@RegisterEndTime,RegisterUsercount=@RegisterUsercount,RegisterHardWareInfo=@RegisterHardWareInfo,Type=@Type,IsStop=@IsStop");
            // The insert reuses the same parameter objects. ManyDbUtil.Run clears the first
            // command's parameter collection in its finally block, which lets those objects join a
            // new command.
            if (util.FastSql(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            strSql = new StringBuilder();
            strSql.Append("insert into Belrator_Register(FirstStartTime,Pchardware,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop) ");
            strSql.Append("values (@FirstStartTime,@Pchardware,@RegisterTime,@RegisterEndTime,@RegisterUsercount,@RegisterHardWareInfo,@Type,@IsStop)");
            return Execute(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 授权记录
        /// </summary>
        public DataTable GetAll()
        {
            return Query("select FirstStartTime,Pchardware,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop,LoginDate from Belrator_Register");
        }

        /// <summary>
        /// 注册期限: the registration and end dates, and the days left
        /// </summary>
        public DataTable GetUserLife()
        {
            // DaysLeft counts day boundaries from now to RegisterEndTime, so it goes negative
            // after expiry. Example: an end date of tomorrow gives 1 at any time of day.
            return Query("select RegisterTime,RegisterEndTime,datediff(day,getdate(),RegisterEndTime) as DaysLeft from Belrator_Register where isnull(RegisterEndTime,'')<>''");
        }

        /// <summary>
        /// 试用: the first start and end of a trial licence
        /// </summary>
        public DataTable GetShiyong()
        {
            return Query("select FirstStartTime,RegisterEndTime from Belrator_Register where Type=N'试用版'");
        }

        /// <summary>
        /// This reader and the three after it return the first licence row's column as text, or ""
        /// when there is no row.
        /// </summary>
        public string GetUsertype()
        {
            return RegisterValue("Type");
        }

        public string GetUserCount()
        {
            return RegisterValue("RegisterUsercount");
        }

        public string GetRegistertime()
        {
            return RegisterValue("RegisterTime");
        }

        /// <summary>
        /// 最后登录日期
        /// </summary>
        public string GetLasttime()
        {
            return RegisterValue("LoginDate");
        }

        public bool UodateLoginDate(string date)
        {
            // Stamps LoginDate on every licence row, with the date passed as text.
            return Execute("update Belrator_Register set LoginDate=@LoginDate", Parameter("@LoginDate", date));
        }
        #endregion

        #region 注册的电脑
        /// <summary>
        /// 插入pcuniqueID
        /// </summary>
        public bool insertinfo(string pcid, string uniqueid)
        {
            // The not-exists guard means a repeat call inserts nothing. For an already registered
            // PCID and UniqueID pair, Execute then returns false instead of a duplicate row being
            // added.
            return Execute("insert into Belrator_RegisterInfo(PCID,UniqueID) select @PCID,@UniqueID where not exists (select * from Belrator_RegisterInfo where PCID=@PCID and UniqueID=@UniqueID)",
                Parameter("@PCID", pcid), Parameter("@UniqueID", uniqueid));
        }

        /// <summary>
        /// 删除pcuniqueID
        /// </summary>
        public bool deleteinfo(string pcid, string uniqueid)
        {
            return Execute("delete from Belrator_RegisterInfo where PCID=@PCID and UniqueID=@UniqueID", Parameter("@PCID", pcid), Parameter("@UniqueID", uniqueid));
        }

        /// <summary>
        /// 注册的Mac
        /// </summary>
        public DataTable GetMacAddress()
        {
            return Query("select distinct PCID from Belrator_RegisterInfo");
        }

        /// <summary>
        /// 本机的注册信息
        /// </summary>
        public DataTable Getpc()
        {
            // Matches rows whose PCID equals the value from Install.GetPCMACaddress(), which is
            // fetched again on each call.
            return Query("select * from Belrator_RegisterInfo where PCID=@PCID", Parameter("@PCID", new Install().GetPCMACaddress()));
        }

        /// <summary>
        /// 获取客户端信息
        /// </summary>
        public DataTable GetAllRegisterInfo()
        {
            return Query("select * from Belrator_RegisterInfo order by ID");
        }

        /// <summary>
        /// Same result as GetAllRegisterInfo.
        /// </summary>
        public DataTable GetAllregister()
        {
            return GetAllRegisterInfo();
        }

        /// <summary>
        /// 获取客户ID
        /// </summary>
        public DataTable GetRegisterID()
        {
            return Query("select ID,Cusercode,Company from Belrator_RegisterInfo order by ID");
        }

        /// <summary>
        /// 获取客户登录号, the newest first
        /// </summary>
        public DataTable GetRegisterIDByDesc()
        {
            // Same columns as GetRegisterID, in reverse ID order.
            return Query("select ID,Cusercode,Company from Belrator_RegisterInfo order by ID desc");
        }

        /// <summary>
        /// 停用的客户
        /// </summary>
        public DataTable GetRegisterIDIstop()
        {
            return Query("select * from Belrator_RegisterInfo where IsStop='1' order by ID");
        }

        /// <summary>
        /// 使用中的客户
        /// </summary>
        public DataTable GetDataBy()
        {
            // Null IsStop counts as in use. Only the exact value '1' is stopped, so this list and
            // GetRegisterIDIstop together cover every row.
            return Query("select * from Belrator_RegisterInfo where isnull(IsStop,'0')<>'1' order by ID");
        }

        /// <summary>
        /// 获取相同的客户: a customer code registered on more than one PC
        /// </summary>
        public DataTable GetData()
        {
            // Returns each row of any Cusercode that occurs more than once, sorted so that the
            // rows sharing a code sit together. Rows with a null Cusercode never match the in
            // list.
            return Query("select * from Belrator_RegisterInfo where Cusercode in (select Cusercode from Belrator_RegisterInfo group by Cusercode having count(*)>1) order by Cusercode,ID");
        }

        /// <summary>
        /// Holds the nine customer fields shared by both customer updates. Their names must match
        /// the placeholders in CustomerSet, and callers append their own key parameters after them.
        /// </summary>
        private static SqlParameter[] CustomerParameters(string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben)
        {
            return new SqlParameter[] {
                    Parameter("@Cusercode", Cusercode),
                    Parameter("@Company", Company),
                    Parameter("@Sheng", Sheng),
                    Parameter("@Shi", Shi),
                    Parameter("@Person", Person),
                    Parameter("@Tel", Tel),
                    Parameter("@Usercount", Usercount),
                    Parameter("@PayFor", PayFor),
                    Parameter("@Banben", banben)};
        }

        private const string CustomerSet = "Cusercode=@Cusercode,Company=@Company,Sheng=@Sheng,Shi=@Shi,Person=@Person,Tel=@Tel,Usercount=@Usercount,PayFor=@PayFor,Banben=@Banben";

        /// <summary>
        /// 更新用户ID
        /// </summary>
        public bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id)
        {
            SqlParameter[] parameters = CustomerParameters(Cusercode, Company, Sheng, Shi, Person, Tel, Usercount, Payfor, banben);
            // Grows the array by two so RegisterType and the ID used in the where clause can be
            // appended.
            Array.Resize(ref parameters, parameters.Length + 2);
            parameters[parameters.Length - 2] = Parameter("@RegisterType", RegisterType);
            parameters[parameters.Length - 1] = Parameter("@ID", id);
            return Execute("update Belrator_RegisterInfo set " + CustomerSet + ",RegisterType=@RegisterType where ID=@ID", parameters);
        }

        /// <summary>
        /// 更新客户端信息
        /// </summary>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben)
        {
            SqlParameter[] parameters = CustomerParameters(Cusercode, Company, Sheng, Shi, Person, Tel, Usercount, PayFor, banben);
            // Appends Type plus the PCID and UniqueID pair that the where clause matches on.
            Array.Resize(ref parameters, parameters.Length + 3);
            parameters[parameters.Length - 3] = Parameter("@Type", type);
            parameters[parameters.Length - 2] = Parameter("@UniqueID", uniqueid);
            parameters[parameters.Length - 1] = Parameter("@PCID", pcid);
            // Returns false when no row has this pair, for example a PC never added through
            // insertinfo.
            return Execute("update Belrator_RegisterInfo set " + CustomerSet + ",Type=@Type where PCID=@PCID and UniqueID=@UniqueID", parameters);
        }
        #endregion

        #region 手机用户
        /// <summary>
        /// The select list ends with a space so that a where or order by clause can follow it
        /// directly.
        /// </summary>
        private const string UserColumns = "select Num,GUID,LoginID,LoginName,IMEI,UsePeople,PhoneType,PhoneTel,UpID,BTypeID,IsStop,Lizhi,Deleted,RegisterDate from Belrator_UserRegister ";

        private static string Count(string strWhere)
        {
            // strWhere is joined into the SQL, and callers here pass only fixed conditions.
            // count(*) always returns one row, so Rows[0][0] exists even when nothing matches.
            return Convert.ToString(Query("select count(*) from Belrator_UserRegister where " + strWhere).Rows[0][0]);
        }

        /// <summary>
        /// 是否有手机用户
        /// </summary>
        public bool IFeXISTdATa()
        {
            return GetUserRegisterCount() > 0;
        }

        /// <summary>
        /// 插入试用户
        /// </summary>
        public bool insertuser(string guid, string loginid, string name, string inie)
        {
            // Only these four columns are written. A flag left null is read as '0' by the isnull
            // checks below, so a new user counts as in use and not deleted.
            return Execute("insert into Belrator_UserRegister(GUID,LoginID,LoginName,IMEI) values (@GUID,@LoginID,@LoginName,@IMEI)",
                Parameter("@GUID", guid), Parameter("@LoginID", loginid), Parameter("@LoginName", name), Parameter("@IMEI", inie));
        }

        public bool UpdateUser(string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            return Execute("update Belrator_UserRegister set UsePeople=@UsePeople,PhoneType=@PhoneType,PhoneTel=@PhoneTel where GUID=@GUID",
                Parameter("@GUID", GUID), Parameter("@UsePeople", USEPEOPLE), Parameter("@PhoneType", PHONETYPE), Parameter("@PhoneTel", PHONETEL));
        }

        public bool DeleteUser(string guid)
        {
            return Execute("delete from Belrator_UserRegister where GUID=@GUID", Parameter("@GUID", guid));
        }

        /// <summary>
        /// 标记所有用户删除
        /// </summary>
        public bool DeleteAllUser()
        {
            // This is a soft delete. The rows stay but drop out of every count and list that
            // checks Deleted; DelAllUser removes rows for good.
            return Execute("update Belrator_UserRegister set Deleted='1'");
        }

        /// <summary>
        /// 删除所有的用户数据
        /// </summary>
        public bool DelAllUser()
        {
            util.FastSql("delete from Belrator_UserRegister");
            // Returns true even when there was nothing to delete, unlike the methods built on
            // Execute.
            return true;
        }

        public bool deleted(string Guid, string deleted)
        {
            return Execute("update Belrator_UserRegister set Deleted=@Deleted where GUID=@GUID", Parameter("@GUID", Guid), Parameter("@Deleted", deleted));
        }

        public bool UpdateUserUpID(string Guid, string upid)
        {
            return Execute("update Belrator_UserRegister set UpID=@UpID where GUID=@GUID", Parameter("@GUID", Guid), Parameter("@UpID", upid));
        }

        /// <summary>
        /// 停用该手机
        /// </summary>
        public bool UpdateOne(string imie)
        {
            // Stops every row with this IMEI, so a handset registered twice is stopped on all of
            // its rows.
            return Execute("update Belrator_UserRegister set IsStop='1' where IMEI=@IMEI", Parameter("@IMEI", imie));
        }

        /// <summary>
        /// 该手机的用户离职
        /// </summary>
        public bool UpdateOnelizhi(string imie)
        {
            return Execute("update Belrator_UserRegister set IsStop='1',Lizhi='1' where IMEI=@IMEI", Parameter("@IMEI", imie));
        }

        /// <summary>
        /// 解除该手机的停用和离职
        /// </summary>
        public bool UpdateOneByJIE(string UpdateOneByJIE)
        {
            // Clears both flags, so it also reopens a phone stopped by UpdateOne that never left.
            return Execute("update Belrator_UserRegister set IsStop='0',Lizhi='0' where IMEI=@IMEI", Parameter("@IMEI", UpdateOneByJIE));
        }

        /// <summary>
        /// 设置用户启停用状态
        /// </summary>
        public bool UpdateSettrue(string guid, string isstop)
        {
            return Execute("update Belrator_UserRegister set IsStop=@IsStop where GUID=@GUID", Parameter("@GUID", guid), Parameter("@IsStop", isstop));
        }

        public bool QiUser(string isstop, string num)
        {
            // Keyed by Num rather than GUID. Num also orders the user lists and decides which
            // phones deleteone removes.
            return Execute("update Belrator_UserRegister set IsStop=@IsStop where Num=@Num", Parameter("@IsStop", isstop), Parameter("@Num", num));
        }

        /// <summary>
        /// 使用中的手机数
        /// </summary>
        public string GetCount()
        {
            // A phone is in use when IsStop and Deleted are both '0' or null. The count comes back
            // as text.
            return Count("isnull(IsStop,'0')='0' and isnull(Deleted,'0')='0'");
        }

        /// <summary>
        /// 离职的手机数
        /// </summary>
        public string GetCountBylizhi()
        {
            // UpdateOnelizhi also stops a departed phone, so a phone counted here is left out of
            // GetCount.
            return Count("Lizhi='1' and isnull(Deleted,'0')='0'");
        }

        /// <summary>
        /// 注册的手机数
        /// </summary>
        public int GetUserRegisterCount()
        {
            // The count text from Count always parses as a whole number.
            return int.Parse(Count("isnull(Deleted,'0')='0'"));
        }

        public DataTable GetUserRegisterInfo()
        {
            return Query(UserColumns + "where isnull(IsStop,'0')='0' and isnull(Deleted,'0')='0' order by Num");
        }

        /// <summary>
        /// 获取停用的用户信息
        /// </summary>
        public DataTable GetisstopUserRegisterInfo()
        {
            return Query(UserColumns + "where IsStop='1' and isnull(Deleted,'0')='0' order by Num");
        }

        /// <summary>
        /// 按条件查询用户; an empty value is no condition
        /// </summary>
        protected static DataTable GetUsers(params string[] columnValues)
        {
            // The where 1=1 lets each condition be appended with a leading and.
            StringBuilder strSql = new StringBuilder(UserColumns + "where 1=1");
            // columnValues alternates column name and value. Integer division drops an odd
            // trailing entry; for example, eight strings give four pairs.
            SqlParameter[] parameters = new SqlParameter[columnValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                string column = columnValues[2 * i], value = columnValues[2 * i + 1] ?? "";
                bool like = column == "LoginName";
                // A parameter is made for every pair, even one whose condition is skipped; the
                // unused parameter is sent but never referenced. LoginName matches anywhere in the
                // name: 'li' becomes '%li%'.
                parameters[i] = Parameter("@" + column, like ? "%" + value + "%" : value);
                if (value != "")
                {
                    // Deleted is compared through isnull, so a value of '0' also matches null
                    // rows. Example: GetisstopUserRegister("", "li", "", "", "0") yields where 1=1
                    // and LoginName like @LoginName and isnull(Deleted,'0')=@Deleted order by Num.
                    strSql.Append(" and " + (column == "Deleted" ? "isnull(Deleted,'0')" : column) + (like ? " like @" : "=@") + column);
                }
            }
            strSql.Append(" order by Num");
            return Query(strSql.ToString(), parameters);
        }

        public DataTable GetUserRegisterInfo(string name, string type, string xu, string tel)
        {
            return GetUsers("LoginName", name, "PhoneType", type, "Num", xu, "PhoneTel", tel);
        }

        public DataTable GetisstopUserRegister(string imie, string name, string type, string tel, string deleted)
        {
            return GetUsers("IMEI", imie, "LoginName", name, "PhoneType", type, "PhoneTel", tel, "Deleted", deleted);
        }

        /// <summary>
        /// 超出注册数的手机 (those after the first count)
        /// </summary>
        public DataTable Detdeleteone(int count)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@count", SqlDbType.Int)};
            parameters[0].Value = count;
            // An offset without fetch returns every user after the first count by Num, deleted
            // ones included. Example: count 5 with eight users returns the sixth to the eighth.
            return Query(UserColumns + "order by Num offset @count rows", parameters);
        }

        /// <summary>
        /// 删除超出注册数的手机
        /// </summary>
        public bool deleteone(int count)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@count", SqlDbType.Int)};
            parameters[0].Value = count;
            // Deletes the same rows Detdeleteone lists and keeps the first count users by Num.
            // Returns true even when no row was removed.
            util.FastSql("delete from Belrator_UserRegister where Num in (select Num from Belrator_UserRegister order by Num offset @count rows)", parameters);
            return true;
        }
        #endregion
    }
}
