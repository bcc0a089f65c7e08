using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 账套: the account sets (Belrator_ZTInfo) of the configured database, or of a virtual
    /// account's own database on the same server, named by the virtual name
    /// </summary>
    public class TestZT
    {
        public TestZT()
        { }

        /// <summary>
        /// 账套编号是否存在
        /// </summary>
        public bool GetList(string ZTCode)
        {
            return GetListvirytual(ZTCode, null);
        }

        /// <summary>
        /// 虚拟账号的账套编号是否存在
        /// </summary>
        public bool GetListvirytual(string ZTCode, string name)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@ZTCode", SqlDbType.NVarChar,50)};
            parameters[0].Value = ZTCode;
            return ManyDbUtil.GetResultBySql(name, "select ZTCode from Belrator_ZTInfo where ZTCode=@ZTCode", parameters).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 虚拟账号的账套
        /// </summary>
        public DataTable GetListvirtualData(string virtualname)
        {
            return ManyDbUtil.GetResultBySql(virtualname, "select Num,ZTCode,ZTName,EditionType,EditionName,ShowEditionName,SqlDatatBase from Belrator_ZTInfo order by ZTCode").Tables[0];
        }

        /// <summary>
        /// 全部账套
        /// </summary>
        public DataTable GetListData()
        {
            return GetListvirtualData(null);
        }
    }
}
