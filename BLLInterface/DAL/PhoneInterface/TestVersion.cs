using System.Data;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 版本: the edition that the install job recorded in the account set
    /// </summary>
    public class TestVersion
    {
        public TestVersion()
        { }

        /// <summary>
        /// 账套的版本名称, "" when none is recorded
        /// </summary>
        public string GetList(string DbName)
        {
            DataTable table = ManyDbUtil.GetResultBySql(DbName, "select TypeValues from Belrator_SysData where TypeClass='Install' and TypeName='EditionName'").Tables[0];
            return table.Rows.Count > 0 ? table.Rows[0][0].ToString() : "";
        }
    }
}
