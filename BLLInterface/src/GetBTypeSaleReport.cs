/*
 * Fetches report rows for the given filters and returns them as typed objects. GetList hands every
 * argument unchanged to DBUtility.InterfaceDB.GetBTypeSaleReport().GetList and takes the first
 * table of the DataSet it returns. It then turns that table into BTypeSaleReport objects through a
 * JSON round trip, with one object per row in the table's order.
 */
#pragma warning disable 1591

namespace BLL.Interface
{
    using System.Collections.Generic;
    using System.Data.SqlClient;

    public class GetBTypeSaleReport
    {
        /// <summary>
        /// Every property is a string, so quantities, prices and amounts arrive as text. The JSON
        /// mapping matches these property names against the table's column names.
        /// </summary>
        public class BTypeSaleReport
        {

            /// <summary>
            /// 往来单位编号
            /// </summary>
            public string BTypeID_ { get; set; }

            /// <summary>
            /// 往来单位分类编号
            /// </summary>
            public string ParID_ { get; set; }

            /// <summary>
            /// 往来单位排序编号
            /// </summary>
            public string Sonnum { get; set; }

            /// <summary>
            /// 往来单位代码
            /// </summary>
            public string BTypeCode { get; set; }

            /// <summary>
            /// 往来单位名称
            /// </summary>
            public string BTypeName { get; set; }

            /// <summary>
            /// 主计量单位
            /// </summary>
            public string Unit { get; set; }

            /// <summary>
            /// 数量
            /// </summary>
            public string Qty { get; set; }

            /// <summary>
            /// 单价
            /// </summary>
            public string Price { get; set; }

            /// <summary>
            /// 金额
            /// </summary>
            public string Total { get; set; }

            /// <summary>
            /// 税额
            /// </summary>
            public string MTotal { get; set; }

            /// <summary>
            /// 规格型号
            /// </summary>
            public string PStandard { get; set; }

            /// <summary>
            /// 往来单位分类
            /// </summary>
            public string PType { get; set; }

            /// <summary>
            /// 毛利额
            /// </summary>
            public string HK { get; set; }

            /// <summary>
            /// 毛利率
            /// </summary>
            public string Counts { get; set; }

        }

        public List<BTypeSaleReport> GetList(string EditionName,string sortid, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string CountNub, string UserId, string PNum, string BNum, string DTypeID_, string ENum, string DbName)
        {
            // DateTime.Parse is not called here, so the filter strings reach the data layer
            // exactly as given.
            System.Data.DataSet ds = new DBUtility.InterfaceDB.GetBTypeSaleReport().GetList(EditionName, sortid, STypeID_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, j, CountNub, UserId, PNum, BNum, DTypeID_, ENum, DbName);
            // Newtonsoft.Json writes the DataTable as an array of objects keyed by column name. It
            // then fills the property whose name matches each key, ignoring case. A column with no
            // matching property is dropped, and a property with no column stays null. An empty
            // table gives an empty list. A DataSet with no tables throws here.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<BTypeSaleReport>>(Newtonsoft.Json.JsonConvert.SerializeObject(ds.Tables[0]));
        }
    }
}
