namespace Model.JsonClass
{
    /// <summary>
    /// 考勤提交返回结果
    /// </summary>
    public class ReturnList
    {
        /// <summary>
        /// "1" 成功, "0" 没有该打卡记录
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 打卡记录ID (Belrator_Signing.Nub)
        /// </summary>
        public string SignID { get; set; }
        /// <summary>
        /// 打卡时间 HH:mm:ss
        /// </summary>
        public string Timer { get; set; }
        /// <summary>
        /// 正常, 迟到 or 早退
        /// </summary>
        public string State { get; set; }
    }
}
