/*
 * Business-layer facade for user, login and permission data over one WlgjDAL.Belrator_User
 * instance per object. Every method passes its arguments in order to the same-named DAL method and
 * returns the result without checking it. The regions group the methods into existence checks and
 * deletion, login account lookup, employee maintenance queries and reassignment, and
 * permission-table reads for different user types. Several names come in pairs that differ by a
 * suffix such as one, or by overload, and each member of a pair calls a distinct DAL method.
 */
using System.Data;

namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_User
    /// </summary>
    public class Belrator_User
    {
        private readonly WlgjDAL.Belrator_User dal = new WlgjDAL.Belrator_User();

        public Belrator_User()
        { }
        #region  ExtensionMethod

        /// <summary>
        /// IFexist and IFexistone both take a code and return bool but call different DAL checks,
        /// so choose by name.
        /// </summary>
        public bool IFexist(string code)
        {
            return dal.IFexist(code);
        }
        public bool IFexistone(string code)
        {
            return dal.IFexistone(code);
        }
        /// <summary>
        /// Takes an int count, unlike the string ids used elsewhere in this class, and returns the
        /// DAL's bool.
        /// </summary>
        public bool deluser(int count)
        {
            return dal.deluser(count);
        }
        /// <summary>
        /// 获取百度客户表职工ID信息
        /// </summary>
        public DataTable GetBaiduEmpSelect()
        {
            return dal.GetBaiduEmpSelect();
        }
        #endregion  ExtensionMethod

        #region 登陆使用方法
        /// <summary>
        /// 获得需要登陆的账号
        /// </summary>
        public DataTable SqlStrLoginUserSetone(string EditionType)
        {
            return dal.SqlStrLoginUserSetone(EditionType);
        }

        /// <summary>
        /// 获得需要登陆的账号
        /// </summary>
        public DataTable SqlStrLoginUserSet(string EditionType)
        {
            return dal.SqlStrLoginUserSet(EditionType);
        }
        #endregion
        #region 职工维护界面使用的方法
        /// <summary>
        /// 获取所有的职工
        /// </summary>
        public DataTable GetAllmohuEmployee(string editionname, string type, string typetext)
        {
            return dal.GetAllmohuEmployee(editionname, type, typetext);
        }

        /// <summary>
        /// 获得职工详细信息
        /// </summary>
        public DataTable GetUserList(string EditionType, string type, string typetext)
        {
            return dal.GetUserList(EditionType, type, typetext);
        }
        /// <summary>
        /// 获取职工权限的类型
        /// </summary>
        public DataTable GetBelratorUser(string LOGINID)
        {
            return dal.GetBelratorUser(LOGINID);

        }
        /// <summary>
        /// 获取职工权限的类型
        /// </summary>
        public DataTable GetBelratorUser()
        {
            return dal.GetBelratorUser();

        }
        /// <summary>
        /// 获取职工权限的类型
        /// </summary>
        public DataTable GetBelratorUserbyllid(string loginid)
        {
            return dal.GetBelratorUserbyllid(loginid);

        }
        /// <summary>
        /// 执行sql
        /// </summary>
        /// <param name="sqlstr"></param>
        public bool ExecSql(string sqlstr)
        {
            return dal.ExecSql(sqlstr);

        }
        /// <summary>
        /// DeleteandUpdate, DeleteandUpdateInfo and DeleteandUpdatePrice all take _LoginID and then
        /// FromID. Because both are strings, a call with the two swapped still compiles.
        /// </summary>
        public bool DeleteandUpdate(string _LoginID,string FromID)
        {
            return dal.DeleteandUpdate( _LoginID,  FromID);

        }
        public bool DeleteandUpdateInfo(string _LoginID, string FromID)
        {
            return dal.DeleteandUpdateInfo(_LoginID,FromID);

        }
        public bool DeleteandUpdatePrice(string _LoginID, string FromID)
        {
            return dal.DeleteandUpdatePrice(_LoginID,FromID);

        }
        /// <summary>
        /// 获取职工权限的类型
        /// </summary>
        public DataTable GetMohuBelratorUser( string type, string typetext)
        {
            return dal.GetMohuBelratorUser( type, typetext);

        }
        /// <summary>
        /// 获得所有的子级客户数据
        /// </summary>
        public DataTable GetAllEmployee(string editionname, string parid)
        {
            return dal.GetAllEmployee(editionname, parid);

        }
        public DataTable GetTypeIdEmployee(string editionname,string typeid)
        {
            return dal.GetTypeIdEmployee(editionname,typeid);

        }
        #endregion

        #region 用户权限表赋值

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Belrator_UserLimitTypeByQiantai()
        {
            return dal.Belrator_UserLimitTypeByQiantai();
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Belrator_UserLimitTypeByQiantaione()
        {
            return dal.Belrator_UserLimitTypeByQiantaione();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Belrator_UserLimitTypeByhoutaione()
        {
            return dal.Belrator_UserLimitTypeByhoutaione();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Belrator_UserLimitTypeByhoutai()
        {
            return dal.Belrator_UserLimitTypeByhoutai();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Belrator_UserLimitBysort(string SetUserTypeID, string sort,string editionname)
        {
            return dal.Belrator_UserLimitBysort(SetUserTypeID, sort,editionname);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Belrator_UserLimit(string SetUserTypeID)
        {
            return dal.Belrator_UserLimit(SetUserTypeID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Belrator_UserLimitBysortone(string SetUserTypeID, string sort, string editonname)
        {
            return dal.Belrator_UserLimitBysortone(SetUserTypeID, sort,editonname);
        }

        public DataTable GetSqlProcedure_SerEdition()
        {
            return dal.GetSqlProcedure_SerEdition();
        }
        #endregion
    }
}
