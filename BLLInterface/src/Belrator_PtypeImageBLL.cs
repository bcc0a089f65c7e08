/*
 * Reads a product's image rows from the RalmevelDatabase Datas helper and copies each row into a
 * Belrator_PtypeImages record, returning them as a list in the order the table holds them.
 */
using DBUtility;
using System.Collections.Generic;

namespace BLL.Interface
{
    /// <summary>
    /// 商品图片
    /// </summary>
    public class Belrator_PtypeImageBLL
    {
        /// <summary>
        /// 获取商品图片
        /// </summary>
        /// <returns>Belrator_PtypeImages集合</returns>
        public List<Belrator_PtypeImageBLL.Belrator_PtypeImages> GetPtypeImages(string DbName, string EditionName, string CountNub, string Ptypeid)
        {
            List<Belrator_PtypeImages> list = new List<Belrator_PtypeImages>();
            // Ptypeid is passed before CountNub here, the reverse of this method's own parameter
            // order.
            foreach (System.Data.DataRow row in new DataSaveAPI.RalmevelDatabase.Datas().GetPTypeImage(DbName, EditionName, Ptypeid, CountNub).Rows)
            {
                // Each column is read by name and turned into text with ToString, so a database
                // null comes out as an empty string.
                list.Add(new Belrator_PtypeImages { nub = row["nub"].ToString(), PTypeID_ = row["PTypeID_"].ToString(), NubCount = row["NubCount"].ToString(), Image = row["Image"].ToString() });
            }
            // An empty table gives an empty list, never null.
            return list;
        }
        public class Belrator_PtypeImages
        {
            /// <summary>
            /// 序号
            /// </summary>
            public string nub { get; set; }
            /// <summary>
            /// 商品详细
            /// </summary>
            public string PTypeID_ { get; set; }
            /// <summary>
            /// 图片数量
            /// </summary>
            public string NubCount { get; set; }
            /// <summary>
            /// 图片
            /// </summary>
            public string Image { get; set; }
        }
    }
}
