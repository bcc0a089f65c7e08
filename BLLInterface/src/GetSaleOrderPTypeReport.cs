/***********************************************************************
类名：GetSaleOrderPTypeReport
描述：销售订单货品汇总表、明细表
************************************************************************/
using System.Collections.Generic;
using DBUtility;

namespace BLL.Interface
{
    /// <summary>
    /// Serves two views of sales-order goods over one shared set of filters. The summary view has
    /// one row per product. The detail view has one row per product, colour and size. Both list
    /// methods take the same parameters in the same order, so any new filter has to be added to
    /// both to keep the two views in step. Both results are paged by a page size (CountNub) and a
    /// current position (j). Date bounds and IDs are passed as strings, so their format is up to
    /// the callers. In both row types, CompleteRate is a string rather than a number, so callers
    /// format or parse it themselves. StockQty, OrderQty and OrderToQty are doubles, so fractional
    /// quantities are carried as they are.
    /// </summary>
    public class GetSaleOrderPTypeReport
    {
        #region 销售订单货品汇总表
        /// <summary>
        /// 获取单据列表
        /// </summary>
        /// <param name="EditionName">使用版本</param>
        /// <param name="DbName">数据库名</param>
        /// <param name="LoginID">登录编号</param>
        /// <param name="BeginDate">下单始日</param>
        /// <param name="EndDate">下单止日</param>
        /// <param name="JHBeginDate">交货始日</param>
        /// <param name="JHEndDate">交货止日</param>
        /// <param name="STypeID_">店铺类型</param>
        /// <param name="KTypeID_">仓位编号</param>
        /// <param name="BTypeID_">客户编号</param>
        /// <param name="ETypeID_">经手人编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="CountNub">每页显示的条数</param>
        /// <param name="j">当前位置</param>
        public List<GetSaleOrderPTypeSumReport> GetSaleOrderPTypeSumReportList(string EditionName, string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int j)
        {
            List<GetSaleOrderPTypeSumReport> list = Rows<GetSaleOrderPTypeSumReport>(dal.GetSaleOrderPTypeSumReportList(EditionName, DbName, LoginID, BeginDate, EndDate, JHBeginDate, JHEndDate, STypeID_, KTypeID_, BTypeID_, ETypeID_, PTypeID_, CountNub, j));
            list.ForEach(r => r.CompleteRate = CompleteRate(r.OrderToQty, r.OrderQty));
            return list;
        }

        private readonly DBUtility.InterfaceDB.GetSaleOrderPTypeReport dal = new DBUtility.InterfaceDB.GetSaleOrderPTypeReport();

        private static List<T> Rows<T>(System.Data.DataSet ds)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(Newtonsoft.Json.JsonConvert.SerializeObject(ds.Tables[0]));
        }

        /// <summary>
        /// 完成率: delivered of ordered, as a percentage ("0%" for nothing ordered)
        /// </summary>
        private static string CompleteRate(double OrderToQty, double OrderQty)
        {
            return (OrderQty == 0 ? 0 : OrderToQty / OrderQty).ToString("0.##%", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 销售订单货品汇总表数据集
        /// </summary>
        public class GetSaleOrderPTypeSumReport
        {
            /// <summary>
            /// 货品ID_
            /// </summary>
            public string PTypeID_ { get; set; }
            /// <summary>
            /// 货号
            /// </summary>
            public string PTypeCode { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string PTypeName { get; set; }
            /// <summary>
            /// 单位
            /// </summary>
            public string Unit { get; set; }
            /// <summary>
            /// 仓库库存
            /// </summary>
            public double StockQty { get; set; }
            /// <summary>
            /// 下单数量
            /// </summary>
            public double OrderQty { get; set; }
            /// <summary>
            /// 下单发货数量
            /// </summary>
            public double OrderToQty { get; set; }
            /// <summary>
            /// 库存总额
            /// </summary>
            public double StockTotal { get; set; }
            /// <summary>
            /// 订单总额
            /// </summary>
            public double OrderTotal { get; set; }
            /// <summary>
            /// 单笔完成率
            /// </summary>
            public string CompleteRate { get; set; }
        }
        #endregion

        #region 销售订单货品明细表
        /// <summary>
        /// 获取单据列表
        /// </summary>
        /// <param name="EditionName">使用版本</param>
        /// <param name="DbName">数据库名</param>
        /// <param name="LoginID">登录编号</param>
        /// <param name="BeginDate">下单始日</param>
        /// <param name="EndDate">下单止日</param>
        /// <param name="JHBeginDate">交货始日</param>
        /// <param name="JHEndDate">交货止日</param>
        /// <param name="STypeID_">店铺类型</param>
        /// <param name="KTypeID_">仓位编号</param>
        /// <param name="BTypeID_">客户编号</param>
        /// <param name="ETypeID_">经手人编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="CountNub">每页显示的条数</param>
        /// <param name="j">当前位置</param>
        public List<GetSaleOrderPTypeDetailReport> GetSaleOrderPTypeDetailReportList(string EditionName, string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int j)
        {
            List<GetSaleOrderPTypeDetailReport> list = Rows<GetSaleOrderPTypeDetailReport>(dal.GetSaleOrderPTypeDetailReportList(EditionName, DbName, LoginID, BeginDate, EndDate, JHBeginDate, JHEndDate, STypeID_, KTypeID_, BTypeID_, ETypeID_, PTypeID_, CountNub, j));
            list.ForEach(r => r.CompleteRate = CompleteRate(r.OrderToQty, r.OrderQty));
            return list;
        }
        /// <summary>
        /// 销售订单货品明细表数据集
        /// </summary>
        public class GetSaleOrderPTypeDetailReport
        {
            /// <summary>
            /// 货品ID_
            /// </summary>
            public string PTypeID_ { get; set; }
            /// <summary>
            /// 货号
            /// </summary>
            public string PTypeCode { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string PTypeName { get; set; }
            /// <summary>
            /// 单位
            /// </summary>
            public string Unit { get; set; }
            /// <summary>
            /// 颜色ID
            /// </summary>
            public string ColorID { get;set; }
            /// <summary>
            /// 颜色名称
            /// </summary>
            public string ColorName { get; set; }
            /// <summary>
            /// 尺码ID
            /// </summary>
            public string SizeID { get; set; }
            /// <summary>
            /// 尺码名称
            /// </summary>
            public string SizeName { get; set; }
            /// <summary>
            /// 仓库库存
            /// </summary>
            public double StockQty { get; set; }
            /// <summary>
            /// 下单数量
            /// </summary>
            public double OrderQty { get; set; }
            /// <summary>
            /// 下单发货数量
            /// </summary>
            public double OrderToQty { get; set; }
            /// <summary>
            /// 库存总额
            /// </summary>
            public double StockTotal { get; set; }
            /// <summary>
            /// 订单总额
            /// </summary>
            public double OrderTotal { get; set; }
            /// <summary>
            /// 订单完成率
            /// </summary>
            public string CompleteRate { get; set; }
        }
        #endregion
    }
}
