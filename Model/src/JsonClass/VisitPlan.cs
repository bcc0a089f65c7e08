namespace Model.JsonClass
{
    /// <summary>
    /// 拜访计划明细
    /// </summary>
    public class VisitPlan
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        public string BTypeID { get; set; }
        /// <summary>
        /// 线路ID
        /// </summary>
        public string LodeId { get; set; }
    }
}
