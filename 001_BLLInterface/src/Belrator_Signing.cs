using System.Data;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using Model;
using DBUtility;
namespace BLL.Interface
{
    /// <summary>
    /// Business entry point for field sign-in records. Every method here ignores its arguments and
    /// returns a fixed value.
    /// </summary>
    public class Belrator_Signing
    {

        /// <summary>
        /// 根据条件查询坐标列表
        /// </summary>
        public List<Model.Belrator_Signing> BelratorSigningGetList(string EditionName, string DbName, string strWhere)
        {
            // Always returns null, not an empty list, so callers must check for null before
            // iterating.
            return null;
        }

        /// <summary>
        /// Always returns null whatever sign type is passed.
        /// </summary>
        public List<Model.Belrator_Signing> GetListBySignType(string EditionName, string DbName, string strWhere, string SignType)
        {
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_Signing> DataTableToList(DataTable dt)
        {
            // Returns null even for a non-empty table; the rows are never read.
            return null;
        }

        /// <summary>
        /// 得到外勤数据条数
        /// </summary>
        public int GetMaxId(string EditionName, string DbName, string EmployeeID, string Time, string SomeID)
        {
            // Always returns -1, so a caller cannot tell a zero count from this result.
            return -1;
        }

        /// <summary>
        /// 更新坐标打卡情况
        /// </summary>
        public bool BelratorSignCountUpdate(string EditionName, string DbName, string EmployeeID, string Time, string obligate)
        {
            // Always returns false, which reads as a failed update.
            return false;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Belrator_SignCountAdd(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            // Returns -1 in place of a new row id.
            return -1;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool BelratorSignCountExists(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            // Always false, so callers treat every count record as new.
            return false;
        }

        /// <summary>
        /// 判断是否第一次上下班打卡
        /// </summary>
        public bool TodayExists(string EditionName, string DbName, Model.Belrator_Signing Signing)
        {
            // Always false, so every sign-in looks like the first of the day.
            return false;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool AddBtypeSign(string EditionName, string DbName, string EtypeId, string BtypeId, string BetweenTime, string LeaveAddress)
        {
            // Always false; nothing is stored.
            return false;
        }

        /// <summary>
        /// 得到时间差
        /// </summary>
        public string GetBetweenTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // Returns null, not an empty string.
            return null;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int BelratorSigningAdd(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // Returns -1 in place of a new row id.
            return -1;
        }

        /// <summary>
        /// 得到时间
        /// </summary>
        public string GetLoadTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 是否存在下班打卡首先判断改员工是否有上班打卡记录  没有的话返回no 有的话在判断时间是否大于上班打卡的2小时 是 返回true不做任何操作 不是 执行插入动作
        /// </summary>
        public bool TodayendtimeExists(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // Always false, whatever the model holds.
            return false;
        }

        /// <summary>
        /// Returns null, not an empty array; index only after a null check.
        /// </summary>
        public string[] GetDstance(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty table.
        /// </summary>
        public DataTable GetSignTotalDatadal(string DbName, string EditionName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            return null;
        }
    }
}
