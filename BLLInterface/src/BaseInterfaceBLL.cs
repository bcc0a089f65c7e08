using System.Data;
using DBUtility;

namespace BLL.Interface
{
    public class BaseInterfaceBLL
    {
        /// <summary>
        /// 分页: dt 的第 begin 行至第 end 行之前 (从0起), in a table of the same columns
        /// </summary>
        public DataTable getTable(DataTable dt, int begin, int end)
        {
            DataTable newdt = dt.Clone();
            for (int i = begin < 0 ? 0 : begin; i < end && i < dt.Rows.Count; i++)
            {
                newdt.ImportRow(dt.Rows[i]);
            }
            return newdt;
        }
    }
}
