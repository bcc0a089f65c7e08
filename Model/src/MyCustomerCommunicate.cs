namespace Model
{
    /// <summary>
    /// 客户拜访情况表
    /// </summary>
    public class MyCustomerCommunicate
    {
        /// <summary>
        /// 单据号
        /// </summary>
        public string BillNumberID { get; set; }
        /// <summary>
        /// 职员ID
        /// </summary>
        public string LoginID { get; set; }
        /// <summary>
        /// 职员
        /// </summary>
        public string LoginName { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public string CustomID { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomName { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Person { get; set; }
        /// <summary>
        /// 沟通日期
        /// </summary>
        public string BillDate { get; set; }
        /// <summary>
        /// 沟通内容
        /// </summary>
        public string Content { get; set; }
    }
}
