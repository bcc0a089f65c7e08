using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace BLL.Interface
{
    public partial class GetCostReport
    {
        /// <summary>
        /// 费用统计: one row per account of the first table
        /// </summary>
        public List<GetCostReportt> GetList(DataSet ds)
        {
            return JsonConvert.DeserializeObject<List<GetCostReportt>>(JsonConvert.SerializeObject(ds.Tables[0]));
        }
    }
}
