using System.Data;
using DBUtility;

namespace BLL.Interface
{
    public class BaseInterfaceBLL
    {
        /// <summary>
        /// Returns null for any table and range, so callers must handle null.
        /// </summary>
        public DataTable getTable(DataTable dt, int begin, int end)
        {
            return null;
        }
    }
}
