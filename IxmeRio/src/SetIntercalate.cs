/*
 * Passes database, server and ZT record requests to RenrevexDAL.SetIntercalate through one
 * readonly data-access object. Each method forwards its arguments in order and returns the result
 * unchanged, whether DataTable, bool or PubReturnExTable.
 */
using System.Data;

namespace IxmeRio
{
    public class SetIntercalate
    {
        private readonly RenrevexDAL.SetIntercalate dal = new RenrevexDAL.SetIntercalate(); 
        public DataTable GetdatabseSql(string sqldatatbase)
        {
            return dal.GetdatabseSql(sqldatatbase);
        }
        /// <summary>
        /// Returns a bool for a name, unlike GetezistSql below, which takes ztcode and returns a
        /// DataTable.
        /// </summary>
        public bool GetezistList(string name)
        {
            return dal.GetezistList(name);
        }
        public DataTable GetezistSql(string ztcode)
        {
            return dal.GetezistSql(ztcode);
        }

        public DataTable GetList()
        {
            return dal.GetList();
        }
        public bool UpdateBelrator_Servers(string SqlDbs)
        {
            return dal.UpdateBelrator_Servers(SqlDbs);
        }


        public DataTable GetListData(string strWhere)
        {
            return dal.GetListData(strWhere);
        }
        public DataTable GetTypeListData(string strWhere)
        {
            return dal.GetTypeListData(strWhere);
        }
        public DataTable sysdatabases(string DefaultDbs)
        {
            return dal.sysdatabases(DefaultDbs);
        }

        /// <summary>
        /// AddZTinfo and UpdateZTinfo share the same six positional strings, ZTCode first and
        /// SqlDatatBase last, so one argument list can feed either call.
        /// </summary>
        public bool AddZTinfo(string ZTCode, string ZTname, string EditionType, string EditionName, string ShowEditionName, string SqlDatatBase)
        {
            return dal.AddZTinfo( ZTCode, ZTname, EditionType, EditionName, ShowEditionName, SqlDatatBase);
        
        }

        /// <summary>
        /// Takes only ZTname, while DELZTinfo below takes only ZTCode.
        /// </summary>
        public bool UifZTinfo(string ZTname)
        {
            return dal.UifZTinfo(ZTname);
        
        }

        public bool UpdateZTinfo(string ZTCode, string ZTname, string EditionType, string EditionName, string ShowEditionName, string SqlDatatBase)
        {

            return dal.UpdateZTinfo(ZTCode, ZTname, EditionType, EditionName, ShowEditionName, SqlDatatBase);
        }

        public bool DELZTinfo(string ZTCode)
        {
            return dal.DELZTinfo(ZTCode);
 
        }

        /// <summary>
        /// The only method here that returns PubReturnExTable rather than DataTable or bool; the
        /// data layer's result is returned as is.
        /// </summary>
        public PubReturnExTable GetLoginUserSqlStr(string EditionType)
        {

            return dal.GetLoginUserSqlStr(EditionType);

        }
        
    }
}
