/*
 * Reads and writes the account-set register Belrator_ZTInfo, lists the user databases on the
 * server and records the program's database list in Belrator_SysData. Lookups by one column all go
 * through GetZTinfo, which binds the value as a parameter but places the column name into the SQL
 * text. The insert and the update share the six named parameters built by ZTParameters. Existence
 * checks only count the rows those lookups return. The server database list is read through
 * ManyDbUtil against master rather than through util, and each write method reports true only when
 * the statement's result is above zero.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;
using IxmeRio;

namespace RenrevexDAL
{
    /// <summary>
    /// 账套设置: the account-set register Belrator_ZTInfo and the server's database list.
    /// </summary>
    public class SetIntercalate
    {
        public SetIntercalate()
        { }

        private static SqlParameter[] ZTParameters(string ZTCode, string ZTname, string EditionType, string EditionName, string ShowEditionName, string SqlDatatBase)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@ZTCode", SqlDbType.NVarChar,50),
                    new SqlParameter("@ZTName", SqlDbType.NVarChar,100),
                    new SqlParameter("@EditionType", SqlDbType.NVarChar,50),
                    new SqlParameter("@EditionName", SqlDbType.NVarChar,50),
                    new SqlParameter("@ShowEditionName", SqlDbType.NVarChar,50),
                    new SqlParameter("@SqlDatatBase", SqlDbType.NVarChar,100)};
            parameters[0].Value = ZTCode;
            parameters[1].Value = ZTname;
            parameters[2].Value = EditionType;
            parameters[3].Value = EditionName;
            parameters[4].Value = ShowEditionName;
            parameters[5].Value = SqlDatatBase;
            return parameters;
        }

        /// <summary>
        /// Only value is a parameter; column goes into the SQL text unchanged, and callers here
        /// pass the fixed names SqlDatatBase, ZTCode and ZTName. Every column of every matching row
        /// is returned, so several rows are possible.
        /// </summary>
        private static DataTable GetZTinfo(string column, string value)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@value", SqlDbType.NVarChar,100)};
            parameters[0].Value = value;
            return util.GetResultBySql("select * from Belrator_ZTInfo where " + column + "=@value", parameters).Tables[0];
        }

        /// <summary>
        /// 使用该数据库的账套
        /// </summary>
        public DataTable GetdatabseSql(string sqldatatbase)
        {
            // Lists each account set whose SqlDatatBase equals the given name, so an empty table
            // means no account set uses that database.
            return GetZTinfo("SqlDatatBase", sqldatatbase);
        }

        /// <summary>
        /// 账套编号是否存在
        /// </summary>
        public bool GetezistList(string name)
        {
            // True as soon as one row has this exact ZTCode.
            return GetezistSql(name).Rows.Count > 0;
        }

        /// <summary>
        /// 按账套编号得到账套
        /// </summary>
        public DataTable GetezistSql(string ztcode)
        {
            return GetZTinfo("ZTCode", ztcode);
        }

        /// <summary>
        /// 全部账套
        /// </summary>
        public DataTable GetList()
        {
            // An empty condition makes GetListData add no where clause, so this returns every
            // account set ordered by ZTCode.
            return GetListData("");
        }

        /// <summary>
        /// 记录程序使用的数据库
        /// </summary>
        public bool UpdateBelrator_Servers(string SqlDbs)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@SqlDbs", SqlDbType.NVarChar,500)};
            parameters[0].Value = SqlDbs;
            // Only the Install/SqlDbs row is changed, and its xiwamaxtime is stamped; if that row
            // is missing nothing is inserted and the result is false.
            return util.FastSql("update Belrator_SysData set TypeValues=@SqlDbs,xiwamaxtime=getdate() where TypeClass='Install' and TypeName='SqlDbs'", parameters) > 0;
        }

        /// <summary>
        /// 按条件得到账套
        /// </summary>
        public DataTable GetListData(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Num,ZTCode,ZTName,EditionType,EditionName,ShowEditionName,SqlDatatBase from Belrator_ZTInfo ");
            // strWhere is trimmed only for this test, so an all-blank condition counts as none; a
            // null strWhere throws on Trim.
            if (strWhere.Trim() != "")
            {
                // strWhere is raw SQL text placed after where, so callers pass a whole condition
                // rather than a value.
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by ZTCode");
            return util.GetResultBySql(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 按条件得到账套使用的版本
        /// </summary>
        public DataTable GetTypeListData(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // distinct gives one row per EditionType, EditionName and ShowEditionName triple, so
            // three account sets on one edition yield one row; no order is applied.
            strSql.Append("select distinct EditionType,EditionName,ShowEditionName from Belrator_ZTInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return util.GetResultBySql(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 服务器上的用户数据库, DefaultDbs (the program's own) left out
        /// </summary>
        public DataTable sysdatabases(string DefaultDbs)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@DefaultDbs", SqlDbType.NVarChar,128)};
            parameters[0].Value = DefaultDbs;
            // dbid>4 skips the four SQL Server system databases, and the program's own database is
            // excluded by name, both ordered by name.
            return ManyDbUtil.GetResultBySql("master", "select name from master..sysdatabases where dbid>4 and name<>@DefaultDbs order by name", parameters).Tables[0];
        }

        /// <summary>
        /// 增加账套; false when the code exists already
        /// </summary>
        public bool AddZTinfo(string ZTCode, string ZTname, string EditionType, string EditionName, string ShowEditionName, string SqlDatatBase)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_ZTInfo(ZTCode,ZTName,EditionType,EditionName,ShowEditionName,SqlDatatBase) ");
            strSql.Append("select @ZTCode,@ZTName,@EditionType,@EditionName,@ShowEditionName,@SqlDatatBase ");
            // The not exists test lives in the same statement as the insert, so an existing code
            // inserts nothing, FastSql reports zero and the method returns false.
            strSql.Append("where not exists (select * from Belrator_ZTInfo where ZTCode=@ZTCode)");
            return util.FastSql(strSql.ToString(), ZTParameters(ZTCode, ZTname, EditionType, EditionName, ShowEditionName, SqlDatatBase)) > 0;
        }

        /// <summary>
        /// 账套名称是否已使用
        /// </summary>
        public bool UifZTinfo(string ZTname)
        {
            // Compares ZTName exactly, so names differing only in spacing count as different.
            return GetZTinfo("ZTName", ZTname).Rows.Count > 0;
        }

        /// <summary>
        /// 修改账套
        /// </summary>
        public bool UpdateZTinfo(string ZTCode, string ZTname, string EditionType, string EditionName, string ShowEditionName, string SqlDatatBase)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_ZTInfo set ZTName=@ZTName,EditionType=@EditionType,EditionName=@EditionName,");
            strSql.Append("ShowEditionName=@ShowEditionName,SqlDatatBase=@SqlDatatBase where ZTCode=@ZTCode");
            // ZTCode is only the key here and cannot be changed; with no row of that code nothing
            // is updated and the result is false.
            return util.FastSql(strSql.ToString(), ZTParameters(ZTCode, ZTname, EditionType, EditionName, ShowEditionName, SqlDatatBase)) > 0;
        }

        /// <summary>
        /// 删除账套
        /// </summary>
        public bool DELZTinfo(string ZTCode)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@ZTCode", SqlDbType.NVarChar,50)};
            parameters[0].Value = ZTCode;
            // False when no account set has this code.
            return util.FastSql("delete from Belrator_ZTInfo where ZTCode=@ZTCode", parameters) > 0;
        }

        /// <summary>
        /// 可登录的职员, as the install job gives them
        /// </summary>
        public PubReturnExTable GetLoginUserSqlStr(string EditionType)
        {
            // A new Install object is created for each call and its result is returned as is.
            return new Install().GetLoginUserSqlStr(EditionType);
        }
    }
}
