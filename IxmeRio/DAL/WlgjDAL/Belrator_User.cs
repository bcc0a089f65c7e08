/*
 * Reads and writes the program's login users, the accounting employees behind them, and their
 * rights. Nearly every query goes through Query or Execute, which turn name/value string pairs
 * into parameters. Fuzzy searches build a column condition with Mohu and bind the search text as
 * @typetext. Login lists come from the install job and are then narrowed to employees with a login
 * user not deleted. Copying rights deletes the target's rows and inserts the source's in one
 * batch, for function, basic-information and price rights. Function rights are read through
 * Limits, which leaves out deleted rows and orders by Sort, then Num.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_User, the program's login users (ETypeID_/EFullName: the employee of
    /// the accounting table EType), with their function rights in Belrator_UserLimit (TypeID_ = the
    /// login id, or the template "Qiantai"/"Houtai"). The "one" variants read only what is in use:
    /// a login user not deleted, a right switched on.
    /// </summary>
    public class Belrator_User
    {
        /// <summary>
        /// 前台、后台权限模板
        /// </summary>
        public const string Qiantai = "Qiantai", Houtai = "Houtai";

        public Belrator_User()
        { }

        /// <summary>
        /// Reads the arguments as name, value, name, value. Integer division drops an odd trailing
        /// element, e.g. 5 strings give 2 parameters, and no arguments give an empty array. Every
        /// parameter is NVarChar of size 100, whatever the column.
        /// </summary>
        protected static SqlParameter[] Parameters(params string[] NameValues)
        {
            SqlParameter[] parameters = new SqlParameter[NameValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SqlParameter(NameValues[2 * i], SqlDbType.NVarChar, 100);
                parameters[i].Value = NameValues[2 * i + 1];
            }
            return parameters;
        }

        protected static DataTable Query(string sql, params string[] NameValues)
        {
            // Only the first result table is returned, so a batch with several selects yields just
            // its first.
            return util.GetResultBySql(sql, Parameters(NameValues)).Tables[0];
        }

        protected static int Execute(string sql, params string[] NameValues)
        {
            // Returns what util.FastSql returns; the callers in this class read a value above zero
            // as success.
            return util.FastSql(sql, Parameters(NameValues));
        }

        /// <summary>
        /// 模糊查询条件: the column named by type contains typetext
        /// </summary>
        private static string Mohu(string alias, string type)
        {
            // Brackets the column name and doubles any ] in it, so the name stays one bracketed
            // identifier. The text is bound, and the surrounding '%' match it anywhere. For
            // example, alias "e." and type "FullName" give e.[FullName] like '%'+@typetext+'%'. An
            // empty text matches every non-null value.
            return alias + "[" + type.Replace("]", "]]") + "] like '%'+@typetext+'%'";
        }

        #region  ExtensionMethod
        /// <summary>
        /// 登录账号是否存在
        /// </summary>
        public bool IFexist(string code)
        {
            // Deleted logins count here too; IFexistone leaves them out.
            return Query("select LoginId from Belrator_User where LoginId=@code", "@code", code).Rows.Count > 0;
        }

        /// <summary>
        /// 登录账号是否存在且可用
        /// </summary>
        public bool IFexistone(string code)
        {
            // A null Deleted is read as '0', so a user with no value set counts as in use.
            return Query("select LoginId from Belrator_User where LoginId=@code and isnull(Deleted,'0')='0'", "@code", code).Rows.Count > 0;
        }

        /// <summary>
        /// 只保留前count个登录账号
        /// </summary>
        public bool deluser(int count)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@count", SqlDbType.Int,4)};
            parameters[0].Value = count;
            // Keeps the count rows with the lowest Num and deletes the rest. With count 0, top
            // returns nothing, so every row is deleted. The result is false when nothing was
            // deleted, e.g. when count is at least the number of users.
            return util.FastSql("delete from Belrator_User where Num not in (select top (@count) Num from Belrator_User order by Num)", parameters) > 0;
        }

        /// <summary>
        /// 获取百度客户表职工ID信息: the login users who have visit records
        /// </summary>
        public DataTable GetBaiduEmpSelect()
        {
            // Only logins that appear as AddUser in BTypeVisit are listed.
            return Query("select LoginId,LoginName from Belrator_User where LoginId in (select AddUser from BTypeVisit) order by LoginId");
        }
        #endregion  ExtensionMethod

        #region 登陆使用方法
        /// <summary>
        /// 获得需要登陆的账号: the employees who may log in, as the install job gives them
        /// </summary>
        public DataTable SqlStrLoginUserSet(string EditionType)
        {
            return new RenrevexDAL.Install().GetLoginUserSqlStr(EditionType).InfoData;
        }

        /// <summary>
        /// 获得需要登陆的账号: those employees with a login user in use
        /// </summary>
        public DataTable SqlStrLoginUserSetone(string EditionType)
        {
            DataTable table = SqlStrLoginUserSet(EditionType);
            // Collects the ETypeID_ of each login user not deleted, for constant-time lookups
            // while the employees are filtered.
            HashSet<string> users = new HashSet<string>(Query("select ETypeID_ from Belrator_User where isnull(Deleted,'0')='0'").Rows.Cast<DataRow>().Select(row => row[0].ToString()));
            // table.Select() returns its own array of rows, so removing rows from table inside the
            // loop does not disturb the enumeration. An employee whose only login is deleted is
            // removed.
            foreach (DataRow row in table.Select().Where(row => !users.Contains(row["ETypeID_"].ToString())))
            {
                table.Rows.Remove(row);
            }
            return table;
        }

        /// <summary>
        /// 数据库服务器版本
        /// </summary>
        public DataTable GetSqlProcedure_SerEdition()
        {
            return new RenrevexDAL.Install().GetSqlProcedure_SerEdition();
        }
        #endregion

        #region 职工维护界面使用的方法
        /// <summary>
        /// 模糊查询职工
        /// </summary>
        public DataTable GetAllmohuEmployee(string editionname, string type, string typetext)
        {
            // Searches employees at every level, skipping those marked deleted (null counts as not
            // deleted), sorted by code.
            return Query("select ETypeID_,ParID_,UserCode,FullName,Sonnum from EType where isnull(Deleted,0)=0 and " + Mohu("", type) + " order by UserCode", "@typetext", typetext);
        }

        /// <summary>
        /// 获得职工详细信息: the employees with their login users
        /// </summary>
        public DataTable GetUserList(string EditionType, string type, string typetext)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select e.ETypeID_,e.UserCode,e.FullName,u.LoginId,u.LoginName,u.TypeID_,u.Deleted ");
            // The left join keeps employees without a login, with null login columns. An employee
            // with several logins gives one row per login, ordered by code, then LoginId.
            strSql.Append("from EType e left join Belrator_User u on u.ETypeID_=e.ETypeID_ ");
            // Sonnum=0 keeps only employees with no children.
            strSql.Append("where e.Sonnum=0 and isnull(e.Deleted,0)=0 and " + Mohu("e.", type) + " order by e.UserCode,u.LoginId");
            return Query(strSql.ToString(), "@typetext", typetext);
        }

        /// <summary>
        /// 登录账号
        /// </summary>
        public DataTable GetBelratorUser(string LOGINID)
        {
            return Query("select * from Belrator_User where LoginId=@LoginId", "@LoginId", LOGINID);
        }

        /// <summary>
        /// 全部登录账号
        /// </summary>
        public DataTable GetBelratorUser()
        {
            return Query("select * from Belrator_User order by LoginId");
        }

        /// <summary>
        /// 登录账号
        /// </summary>
        public DataTable GetBelratorUserbyllid(string loginid)
        {
            // Runs the same single-login query as GetBelratorUser(string).
            return GetBelratorUser(loginid);
        }

        /// <summary>
        /// 执行sql
        /// </summary>
        public bool ExecSql(string sqlstr)
        {
            // Runs the text exactly as given, with no parameters; true when FastSql returns above
            // zero.
            return util.FastSql(sqlstr) > 0;
        }

        /// <summary>
        /// 模糊查询登录账号
        /// </summary>
        public DataTable GetMohuBelratorUser(string type, string typetext)
        {
            return Query("select * from Belrator_User where " + Mohu("", type) + " order by LoginId", "@typetext", typetext);
        }

        /// <summary>
        /// 获得所有的子级职工
        /// </summary>
        public DataTable GetAllEmployee(string editionname, string parid)
        {
            // Returns the direct children of parid only, without deleted ones.
            return Query("select ETypeID_,ParID_,UserCode,FullName,Sonnum from EType where ParID_=@parid and isnull(Deleted,0)=0 order by UserCode", "@parid", parid);
        }

        /// <summary>
        /// 职工
        /// </summary>
        public DataTable GetTypeIdEmployee(string editionname, string typeid)
        {
            // Deleted employees are returned here too, unlike the child list.
            return Query("select ETypeID_,ParID_,UserCode,FullName,Sonnum from EType where ETypeID_=@typeid", "@typeid", typeid);
        }
        #endregion

        #region 复制权限
        /// <summary>
        /// 复制功能权限: _LoginID gets the rights of FromID (a login id or a template)
        /// </summary>
        public bool DeleteandUpdate(string _LoginID, string FromID)
        {
            StringBuilder strSql = new StringBuilder();
            // The target's rows are removed first, so a repeated copy leaves no duplicates. If
            // FromID has no rights, the target ends with none.
            strSql.Append("delete from Belrator_UserLimit where TypeID_=@LoginID;");
            strSql.Append("insert into Belrator_UserLimit(Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment,Deleted) ");
            // Num is copied as well, so the target's rights keep the source's numbering.
            strSql.Append("select Num,@LoginID,Sort,SortName,LimitType,LimitName,LimitValue,Comment,Deleted from Belrator_UserLimit where TypeID_=@FromID");
            return Execute(strSql.ToString(), "@LoginID", _LoginID, "@FromID", FromID) > 0;
        }

        /// <summary>
        /// 复制基本信息权限
        /// </summary>
        public bool DeleteandUpdateInfo(string _LoginID, string FromID)
        {
            int rows = 0;
            // Index 1 of each Belrator_Powers.Types entry names a rights table. Each table gets
            // the same delete-then-copy keyed on Etypeid. The counts are summed, so true means at
            // least one table reported rows.
            foreach (string[] type in Belrator_Powers.Types)
            {
                string table = type[1];
                rows += Execute("delete from " + table + " where Etypeid=@LoginID;insert into " + table + "(Etypeid,RightID,RState) select @LoginID,RightID,RState from " + table + " where Etypeid=@FromID", "@LoginID", _LoginID, "@FromID", FromID);
            }
            return rows > 0;
        }

        /// <summary>
        /// 复制价格权限
        /// </summary>
        public bool DeleteandUpdatePrice(string _LoginID, string FromID)
        {
            // Price rights follow the same delete-then-copy pattern, keyed on LoginId.
            return Execute("delete from Belrator_UserPriceLimit where LoginId=@LoginID;insert into Belrator_UserPriceLimit(LoginId,PriceType,PriceName) select @LoginID,PriceType,PriceName from Belrator_UserPriceLimit where LoginId=@FromID", "@LoginID", _LoginID, "@FromID", FromID) > 0;
        }
        #endregion

        #region 用户权限表赋值
        private static DataTable Limits(string where, params string[] NameValues)
        {
            // The caller supplies the where clause and its parameters. Rows marked deleted are
            // left out, so a copied deleted right exists but is never read.
            return Query("select Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment from Belrator_UserLimit where isnull(Deleted,'0')='0' and " + where + " order by Sort,Num", NameValues);
        }

        /// <summary>
        /// 前台权限模板
        /// </summary>
        public DataTable Belrator_UserLimitTypeByQiantai()
        {
            // A template is read like a user: its TypeID_ is the constant.
            return Belrator_UserLimit(Qiantai);
        }

        /// <summary>
        /// 前台权限模板中开启的权限
        /// </summary>
        public DataTable Belrator_UserLimitTypeByQiantaione()
        {
            // LimitValue '1' marks a right that is switched on.
            return Limits("TypeID_=@TypeID and LimitValue='1'", "@TypeID", Qiantai);
        }

        /// <summary>
        /// 后台权限模板中开启的权限
        /// </summary>
        public DataTable Belrator_UserLimitTypeByhoutaione()
        {
            return Limits("TypeID_=@TypeID and LimitValue='1'", "@TypeID", Houtai);
        }

        /// <summary>
        /// 后台权限模板
        /// </summary>
        public DataTable Belrator_UserLimitTypeByhoutai()
        {
            return Belrator_UserLimit(Houtai);
        }

        /// <summary>
        /// 一类权限
        /// </summary>
        public DataTable Belrator_UserLimitBysort(string SetUserTypeID, string sort, string editionname)
        {
            // Narrows Limits to one Sort group of the given user or template.
            return Limits("TypeID_=@TypeID and Sort=@Sort", "@TypeID", SetUserTypeID, "@Sort", sort);
        }

        /// <summary>
        /// 全部权限
        /// </summary>
        public DataTable Belrator_UserLimit(string SetUserTypeID)
        {
            return Limits("TypeID_=@TypeID", "@TypeID", SetUserTypeID);
        }

        /// <summary>
        /// 一类权限中开启的权限
        /// </summary>
        public DataTable Belrator_UserLimitBysortone(string SetUserTypeID, string sort, string editonname)
        {
            return Limits("TypeID_=@TypeID and Sort=@Sort and LimitValue='1'", "@TypeID", SetUserTypeID, "@Sort", sort);
        }
        #endregion
    }
}
