using System.Linq;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 系统恢复: the settings back to their installed state (Belrator_SysData keeps only the install
    /// job's rows, every right of Belrator_UserLimit on); RestoreAll also empties the other tables
    /// that the install job creates, but for the account sets and the licence tables.
    /// </summary>
    public class Belrator_SystemRestore
    {
        private static readonly string[] Kept = { RenrevexDAL.Install.ZtTable, "Belrator_SysData", "Belrator_UserLimit", "Belrator_Register", "Belrator_RegisterInfo", "Belrator_UserRegister" };

        public Belrator_SystemRestore()
        { }

        public bool wlgjSystemRestore()
        {
            return WlgjSystemRestore(false);
        }

        public bool WlgjSystemRestore(bool RestoreAll)
        {
            util.FastSql("delete from Belrator_SysData where isnull(TypeClass,'')<>'Install'");
            if (RestoreAll)
            {
                foreach (string table in RenrevexDAL.Install.Scripts().Keys.Except(Kept))
                {
                    util.FastSql("delete from [" + table + "]");
                }
            }
            return new RenrevexDAL.Install().Initial_Belrator_UserLimit("");
        }
    }
}
