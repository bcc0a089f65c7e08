using System.Collections.Generic;
using System.Data;
using ProPublic = KCUtil.util;

namespace BLL.Interface
{
    public partial class GetEmployeeSale
    {
        /// <summary>
        /// 业务员销售: the rows read back from the employee work table (the DataSet's third table)
        /// </summary>
        public List<GetEmployeeSalee> GetList(DataSet ds)
        {
            List<GetEmployeeSalee> list = new List<GetEmployeeSalee>();
            if (ds == null || ds.Tables.Count < 3)
            {
                return list;
            }
            foreach (DataRow row in ds.Tables[2].Rows)
            {
                GetEmployeeSalee model = new GetEmployeeSalee();
                model.STypeID = row["部门"].ToString();
                model.Qty = row["数量"].ToString();
                model.ETypeCode = row["用户编号"].ToString();
                model.ETypeName = row["用户名称"].ToString();
                model.ETypeID_ = row["ETypeID"].ToString();
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 删除工作表 (in the configured database, where the report made it)
        /// </summary>
        public bool DelTableName(string DbName, string TableName)
        {
            return ProPublic.FastSql1("drop table " + TableName);
        }
    }
}
