namespace Model.JsonClass
{
    /// <summary>
    /// 手机提交的客户拜访计划明细
    /// </summary>
    public class AddBTypeVisitLisit
    {
        /// <summary>
        /// 拜访计划行号 VisitPlan.Num
        /// </summary>
        public string Num { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string KeHuID { get; set; }
        /// <summary>
        /// 拜访说明
        /// </summary>
        public string desc { get; set; }
        /// <summary>
        /// 线路ID
        /// </summary>
        public string LodeId { get; set; }
        /// <summary>
        /// "0" 未上传
        /// </summary>
        public string ifup { get; set; }
    }
}
