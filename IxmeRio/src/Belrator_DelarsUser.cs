/*
 * Serves as the business-layer entry point, over RenrevexDAL.Belrator_DelarsUser, for login users,
 * user types, limit lookups and related cleanup. Each method passes its arguments unchanged to the
 * one readonly data-access object created with the instance and returns its bool or DataTable
 * result directly. There are no checks, transformations or shared state beyond that object, so
 * callers get the data layer's behaviour, including its exceptions, as is.
 */
using System.Data;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_DelarsUser
    /// </summary>
    public class Belrator_DelarsUser
    {
        /// <summary>
        /// The field initializer runs before the empty constructor body, so the object is ready for
        /// any method call right after construction.
        /// </summary>
        private readonly RenrevexDAL.Belrator_DelarsUser dal = new RenrevexDAL.Belrator_DelarsUser();
        public Belrator_DelarsUser()
        { }
        #region  BasicMethod

        public bool UdatelOginuser(string id, string name)
        {
            return dal.UdatelOginuser(id, name);
        }

        public bool Udatebtypeidf(string id, string name)
        {
            return dal.Udatebtypeidf(id, name);
        }
        public bool IFexist(string code)
        {
            return dal.IFexist(code);
        }
        public bool IfExistLimitbyTYPE(string typeid, string TYPE)
        {
            return dal.IfExistLimitbyTYPE(typeid, TYPE);
        }
        public bool IfExistLimit(string typeid)
        {
            return dal.IfExistLimit(typeid);
        }
        public bool IFexistone(string code)
        {
            return dal.IFexistone(code);
        }
        public bool deluser(int count)
        {
            return dal.deluser(count);
        }

        public DataTable GetBaiduEmpSelect()
        {
            return dal.GetBaiduEmpSelect();
        }

        public DataTable SqlStrLoginUserSetone(string EditionType)
        {

            return dal.SqlStrLoginUserSetone(EditionType);
        }
        public DataTable SqlStrLoginUserSet(string EditionType)
        {

            return dal.SqlStrLoginUserSet(EditionType);
        }
        public DataTable GetAllmohuEmployee(string editionname, string type, string typetext)
        {
            return dal.GetAllmohuEmployee(editionname, type, typetext);
        }

        public DataTable GetUserList(string EditionType, string type, string typetext)
        {
            return dal.GetUserList(EditionType, type, typetext);
        }
        /// <summary>
        /// Two overloads: a call with a login id string picks this one, a call without arguments
        /// picks the next. Both return the data layer's table unchanged.
        /// </summary>
        public DataTable GetBelratorUser(string LOGINID)
        {
            return dal.GetBelratorUser(LOGINID);
        }
        public DataTable GetBelratorUser()
        {
            return dal.GetBelratorUser();
        }
        public DataTable GetBelratorUserbyllid(string loginid)
        {
            return dal.GetBelratorUserbyllid(loginid);
        }
        /// <summary>
        /// Takes a whole SQL string and forwards it untouched; this layer neither builds nor
        /// inspects the text, so its contents are wholly the caller's.
        /// </summary>
        public bool ExecSql(string sqlstr)
        {
            return dal.ExecSql(sqlstr);
        }
        /// <summary>
        /// DeleteandUpdate, DeleteandUpdateInfo and DeleteandUpdatePrice share one signature, login
        /// id first and source id second. Swapping the two still compiles but forwards them
        /// swapped.
        /// </summary>
        public bool DeleteandUpdate(string _LoginID, string FromID)
        {
            return dal.DeleteandUpdate(_LoginID, FromID);
        }

        public bool DeleteandUpdateInfo(string _LoginID, string FromID)
        {
            return dal.DeleteandUpdateInfo(_LoginID, FromID);
        }
        public bool DeleteandUpdatePrice(string _LoginID, string FromID)
        {
            return dal.DeleteandUpdatePrice(_LoginID, FromID);
        }

        public DataTable GetMohuBelratorUser(string type, string typetext)
        {
            return dal.GetMohuBelratorUser(type, typetext);
        }

        public DataTable GetAllEmployee(string editionname, string parid)
        {
            return dal.GetAllEmployee(editionname, parid);
        }

        /// <summary>
        /// Four parameterless lookups of the same shape follow, each forwarding to its own
        /// data-layer method and returning its DataTable.
        /// </summary>
        public DataTable Belrator_UserLimitTypeByQiantai()
        {
            return dal.Belrator_UserLimitTypeByQiantai();
        }
        public DataTable Belrator_UserLimitTypeByQiantaione()
        {
            return dal.Belrator_UserLimitTypeByQiantaione();
        }
        public DataTable Belrator_UserLimitTypeByhoutaione()
        {
            return dal.Belrator_UserLimitTypeByhoutaione();
        }
        public DataTable Belrator_UserLimitTypeByhoutai()
        {
            return dal.Belrator_UserLimitTypeByhoutai();
        }
        /// <summary>
        /// The Bysort variants take type id, sort and edition name in that order, while
        /// Belrator_UserLimit takes only the type id. The third parameter is editionname here and
        /// editonname in the one-variant, which matters only to named-argument callers.
        /// </summary>
        public DataTable Belrator_UserLimitBysort(string SetUserTypeID, string sort,string editionname)
        {
            return dal.Belrator_UserLimitBysort(SetUserTypeID, sort,editionname);
        }
        public DataTable Belrator_UserLimit(string SetUserTypeID)
        {
            return dal.Belrator_UserLimit(SetUserTypeID);
        }
        public DataTable Belrator_UserLimitBysortone(string SetUserTypeID, string sort,string editonname)
        {
            return dal.Belrator_UserLimitBysortone(SetUserTypeID,sort,editonname);
        }
       

        public DataTable GetSqlProcedure_SerEdition()
        {
            return dal.GetSqlProcedure_SerEdition();
        }
        #endregion  BasicMethod
    }
}
