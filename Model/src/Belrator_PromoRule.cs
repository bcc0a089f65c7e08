namespace Model
{
    /// <summary>
    /// 促销规则单
    /// </summary>
    public class Belrator_PromoRule
    {
        /// <summary>
        /// 单据ID (自增)
        /// </summary>
        public int BillNumberID { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode { get; set; }
        /// <summary>
        /// 促销名称
        /// </summary>
        public string BillName { get; set; }
        /// <summary>
        /// 录单日期
        /// </summary>
        public string BillDate { get; set; }
        /// <summary>
        /// 促销开始、结束日期
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Comment { get; set; }
    }
}
