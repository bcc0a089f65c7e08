/*
 * Sets up the program's SQL Server database. It checks the server, creates or drops the database
 * named by the connection string, and creates missing tables from .sql scripts embedded in the
 * assembly. It also records install data in Belrator_SysData under TypeClass 'Install'. Scripts
 * maps each script to a table name, which TableExists checks before the script runs, so a repeated
 * install only creates what is missing. The account-set table is created on its own through
 * CreateZt and is left out of SQLInstallTable and GetTableInstall. The other methods fill or tidy
 * data after install and read basic records and staff rights on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using KCUtil;
using Maticsoft.DBUtility;
using IxmeRio;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据库安装: creates the configured database and the program's tables (embedded sql\*.sql),
    /// and records the server, edition and database in Belrator_SysData.
    /// </summary>
    public class Install
    {
        /// <summary>
        /// 账套登记表, created by CreateZt; every other script is created by SQLInstallTable
        /// </summary>
        internal const string ZtTable = "Belrator_ZTInfo";

        public Install()
        { }

        /// <summary>
        /// 配置的数据库名
        /// </summary>
        private static string DbName
        {
            // Read afresh from PubConstant.ConnectionString on each use.
            get { return new SqlConnectionStringBuilder(PubConstant.ConnectionString).InitialCatalog; }
        }

        /// <summary>
        /// 程序自带的建表脚本: table name, script
        /// </summary>
        internal static Dictionary<string, string> Scripts()
        {
            Assembly assembly = typeof(Install).Assembly;
            Dictionary<string, string> scripts = new Dictionary<string, string>();
            // Takes the embedded resources ending in .sql, sorted by name; this order is also the
            // order in which SQLInstallTable runs them.
            foreach (string name in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".sql")).OrderBy(n => n))
            {
                using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name), Encoding.UTF8))
                {
                    string table = Path.GetFileNameWithoutExtension(name);
                    // The key is the text after the last dot once ".sql" is removed, so a resource
                    // "RenrevexDAL.sql.Belrator_Seal.sql" gives "Belrator_Seal". The key must
                    // equal the table the script creates, since TableExists checks that name, and
                    // two resources with the same key make Dictionary.Add throw.
                    scripts.Add(table.Substring(table.LastIndexOf('.') + 1), reader.ReadToEnd());
                }
            }
            return scripts;
        }

        private static bool TableExists(string table)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@name", SqlDbType.NVarChar,128)};
            parameters[0].Value = table;
            // Looks only at user tables (xtype 'U') in the configured database.
            return util.GetResultBySql("select name from sysobjects where xtype='U' and name=@name", parameters).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 本机网卡MAC地址
        /// </summary>
        public List<string> GetPCMACaddressList()
        {
            // Loopback interfaces are skipped, as are empty addresses and all-zero ones such as
            // 000000000000, which Trim('0') leaves empty.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(mac => mac.Length > 0 && mac.Trim('0').Length > 0)
                .ToList();
        }

        /// <summary>
        /// 第一块网卡的MAC地址, empty when there is none
        /// </summary>
        public string GetPCMACaddress()
        {
            return GetPCMACaddressList().FirstOrDefault() ?? "";
        }

        /// <summary>
        /// 配置的数据库名
        /// </summary>
        public string GetDataDeal()
        {
            return DbName;
        }

        /// <summary>
        /// 数据库服务器能否连接
        /// </summary>
        public bool IsOpen()
        {
            try
            {
                // Only a SqlException counts as unreachable; any other exception still propagates.
                ManyDbUtil.GetResultBySql("master", "select 1");
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 数据库中的表
        /// </summary>
        public DataTable GetTable()
        {
            return util.GetResultBySql("select name from sysobjects where xtype='U' order by name").Tables[0];
        }

        /// <summary>
        /// 删除配置的数据库
        /// </summary>
        public void DeletedB()
        {
            // Pooled connections of this process are closed first, so they do not hold the
            // database open during the drop. Inside the brackets a ']' is doubled, so a name a]b
            // becomes [a]]b].
            SqlConnection.ClearAllPools();
            ManyDbUtil.FastSql("master", "drop database [" + DbName.Replace("]", "]]") + "]");
        }

        /// <summary>
        /// 数据库服务器版本
        /// </summary>
        public DataTable GetSqlProcedure_SerEdition()
        {
            return ManyDbUtil.GetResultBySql("master", "select serverproperty('ProductVersion') as SerVer,serverproperty('Edition') as SerEdition").Tables[0];
        }

        /// <summary>
        /// 配置的数据库尚未建立
        /// </summary>
        public bool IsNew()
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@name", SqlDbType.NVarChar,128)};
            parameters[0].Value = DbName;
            // True when master..sysdatabases has no database with the configured name.
            return ManyDbUtil.GetResultBySql("master", "select name from master..sysdatabases where name=@name", parameters).Tables[0].Rows.Count == 0;
        }

        /// <summary>
        /// 可登录的职员: StrValue holds the query, InfoData its rows
        /// </summary>
        public PubReturnExTable GetLoginUserSqlStr(string EditionType)
        {
            PubReturnExTable result = new PubReturnExTable();
            // isnull(Deleted,0)=0 keeps rows whose Deleted is NULL as well as those with 0.
            result.StrValue = "select ETypeID_,UserCode,FullName from EType where Sonnum=0 and isnull(Deleted,0)=0 order by UserCode";
            try
            {
                result.InfoData = util.GetResultBySql(result.StrValue).Tables[0];
                result.Success = true;
            }
            catch (SqlException ex)
            {
                // On a SqlException, Success stays at its default and ErrorMess holds the message;
                // the query text is returned either way.
                result.ErrorMess = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 程序的表都已建立
        /// </summary>
        public bool GetTableInstall()
        {
            // All is true on an empty set, so with no scripts other than the account-set one this
            // returns true.
            return Scripts().Keys.Where(table => table != ZtTable).All(TableExists);
        }

        /// <summary>
        /// 建立程序的表 (those not there yet)
        /// </summary>
        public bool SQLInstallTable()
        {
            foreach (KeyValuePair<string, string> script in Scripts())
            {
                // Each missing table's script runs once per call, so a script that does not create
                // the table named by its key would run again next time. FastSql errors are not
                // caught, so a failing script stops the loop; otherwise the method returns true.
                if (script.Key != ZtTable && !TableExists(script.Key))
                {
                    util.FastSql(script.Value);
                }
            }
            return true;
        }

        /// <summary>
        /// 记录一项安装数据
        /// </summary>
        private static void SetSysData(string TypeName, string TypeValues)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_SysData set TypeValues=@TypeValues,xiwamaxtime=getdate() where TypeClass='Install' and TypeName=@TypeName");
            SqlParameter[] parameters = {
                    new SqlParameter("@TypeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@TypeValues", SqlDbType.NVarChar,500)};
            parameters[0].Value = TypeName;
            parameters[1].Value = TypeValues;
            // Inserts a new 'Install' row when the update reports no rows; Belrator_UserPower
            // filters out these rows, so its option edits never touch them.
            if (util.FastSql(strSql.ToString(), parameters) == 0)
            {
                util.FastSql("insert into Belrator_SysData(TypeClass,TypeName,FullName,TypeValues) values ('Install',@TypeName,@TypeName,@TypeValues)", parameters);
            }
        }

        /// <summary>
        /// 记录数据库、服务器和版本
        /// </summary>
        public bool SQLTableInstallData(string SqlDbs, string SerVer, string SerEdition, string EditionName)
        {
            SetSysData("SqlDbs", SqlDbs);
            return InstallProcedureUpdateSysData(SerVer, SerEdition, EditionName);
        }

        /// <summary>
        /// 初始化权限: every right available
        /// </summary>
        public bool Initial_Belrator_UserLimit(string EditionName)
        {
            // Sets every row of Belrator_UserLimit, whatever its edition.
            util.FastSql("update Belrator_UserLimit set LimitValue='1',Deleted='0'");
            return true;
        }

        /// <summary>
        /// 更新服务器和版本
        /// </summary>
        public bool InstallProcedureUpdateSysData(string SerVer, string SerEdition, string EditionName)
        {
            SetSysData("SerVer", SerVer);
            SetSysData("SerEdition", SerEdition);
            return UpdateDataEdition(EditionName);
        }

        /// <summary>
        /// 更新版本名称
        /// </summary>
        public bool UpdateDataEdition(string EditionName)
        {
            SetSysData("EditionName", EditionName);
            return true;
        }

        /// <summary>
        /// 安装: tables, install data and the copyright flag
        /// </summary>
        public bool BelratorSysdataWork(string SqlDbs, string EditionName, string SerVer, string SerEdition, bool CopyRightShow)
        {
            if (!SQLInstallTable() || !SQLTableInstallData(SqlDbs, SerVer, SerEdition, EditionName))
            {
                return false;
            }
            SetSysData("CopyRightShow", CopyRightShow ? "1" : "0");
            return true;
        }

        /// <summary>
        /// 建立配置的数据库
        /// </summary>
        public bool CreateDB()
        {
            // Uses the same bracket quoting as DeletedB; a database that already exists makes the
            // statement fail.
            ManyDbUtil.FastSql("master", "create database [" + DbName.Replace("]", "]]") + "]");
            return true;
        }

        /// <summary>
        /// 建立账套登记表
        /// </summary>
        public bool CreateZt()
        {
            if (!TableExists(ZtTable))
            {
                // Throws KeyNotFoundException when no embedded script is keyed Belrator_ZTInfo.
                util.FastSql(Scripts()[ZtTable]);
            }
            return true;
        }

        /// <summary>
        /// 为每个商品建立图片记录
        /// </summary>
        public bool InsertPtypeImg(string Editionname)
        {
            // Adds one row for each PType that lacks one, so reruns add nothing; NOT IN selects no
            // rows at all if Belrator_PtypeImage holds a NULL PtypeID_.
            util.FastSql("insert into Belrator_PtypeImage(PtypeID_) select PTypeID_ from PType where PTypeID_ not in (select PtypeID_ from Belrator_PtypeImage)");
            return true;
        }

        /// <summary>
        /// 初始化价格类型
        /// </summary>
        public bool Belrator_PriceType(string EditionName)
        {
            StringBuilder strSql = new StringBuilder();
            // The four price types are added only when the edition has none; an edition that holds
            // any price type gets nothing added.
            strSql.Append("if not exists (select * from Belrator_PriceType where EditionName=@EditionName) ");
            strSql.Append("insert into Belrator_PriceType(PriceTypeID,PriceName,EditionName) values ('RetailPrice',N'零售价',@EditionName),('Price1',N'预设售价1',@EditionName),('Price2',N'预设售价2',@EditionName),('Price3',N'预设售价3',@EditionName)");
            SqlParameter[] parameters = {
                    new SqlParameter("@EditionName", SqlDbType.NVarChar,50)};
            parameters[0].Value = EditionName;
            util.FastSql(strSql.ToString(), parameters);
            return true;
        }

        /// <summary>
        /// 删除已不存在的客户的线路分配
        /// </summary>
        public bool UpdateCusLode()
        {
            // Same NOT IN rule: a NULL BTypeID_ in BType makes the delete remove nothing.
            util.FastSql("delete from Belrator_BtypeCusLode where Btypeid not in (select BTypeID_ from BType)");
            return true;
        }

        /// <summary>
        /// 基本信息 (往来单位、商品、仓库、科目) by id
        /// </summary>
        private static DataTable GetTypeZT(string table, string id)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.NVarChar,50)};
            parameters[0].Value = id;
            // The table name also forms the id column: "BType" reads BTypeID_, returned as
            // TypeID_, so every table passed must follow that naming.
            return util.GetResultBySql("select " + table + "ID_ as TypeID_,ParID_,UserCode,FullName,Sonnum,Deleted from " + table + " where " + table + "ID_=@id", parameters).Tables[0];
        }

        /// <summary>
        /// 职员对基本信息的权限
        /// </summary>
        private static DataTable GetIfRalmevel(string table, string etypeid, string id)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Etypeid", SqlDbType.NVarChar,50),
                    new SqlParameter("@RightID", SqlDbType.NVarChar,50)};
            parameters[0].Value = etypeid;
            parameters[1].Value = id;
            // Returns the staff member's rows for this record in the given rights table; an empty
            // table means there is no entry.
            return util.GetResultBySql("select Etypeid,RightID,RState from " + table + " where Etypeid=@Etypeid and RightID=@RightID", parameters).Tables[0];
        }

        public DataTable GetBtypeZT(string btypeid)
        {
            return GetTypeZT("BType", btypeid);
        }
        public DataTable GetIfRalmevelBtype(string etypeid, string Btypeid)
        {
            return GetIfRalmevel("Belrator_BRight", etypeid, Btypeid);
        }
        public DataTable GetPtypeZT(string ptypeid)
        {
            return GetTypeZT("PType", ptypeid);
        }
        public DataTable GetIfRalmevelPtype(string etypeid, string ptypeid)
        {
            return GetIfRalmevel("Belrator_PRight", etypeid, ptypeid);
        }
        public DataTable GetKtypeZT(string Ktypeid)
        {
            return GetTypeZT("KType", Ktypeid);
        }
        public DataTable GetIfRalmevelKtype(string etypeid, string Ktypeid)
        {
            return GetIfRalmevel("Belrator_KRight", etypeid, Ktypeid);
        }
        public DataTable GetAtypeZT(string atypeid)
        {
            return GetTypeZT("AType", atypeid);
        }
        public DataTable GetIfRalmevelAtype(string etypeid, string atypeid)
        {
            return GetIfRalmevel("Belrator_ARight", etypeid, atypeid);
        }
    }
}
