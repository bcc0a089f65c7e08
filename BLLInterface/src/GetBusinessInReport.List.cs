using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace BLL.Interface
{
    public partial class GetBusinessInReport
    {
        /// <summary>
        /// 业务单据: the bills read back from the bill search work table (Table3 when the bill
        /// centre filled one, else the third table); BTypeID_ and Ifaudit from the first table, the data layer's.
        /// </summary>
        public List<BusinessInReport> GetList(DataSet ds)
        {
            DataTable bills = ds.Tables.Contains("Table3") ? ds.Tables["Table3"] : ds.Tables[2];
            List<BusinessInReport> list = JsonConvert.DeserializeObject<List<BusinessInReport>>(JsonConvert.SerializeObject(bills,
                new JsonSerializerSettings { DateFormatString = "yyyy-MM-dd" }));
            DataTable index = ds.Tables[0];
            foreach (BusinessInReport model in list)
            {
                foreach (DataRow row in index.Select("BillNumberID=" + model.BillNumberID))
                {
                    model.BTypeID_ = row["BTypeID_"].ToString();
                    model.Ifaudit = row["Ifaudit"].ToString();
                }
            }
            return list;
        }
    }
}
