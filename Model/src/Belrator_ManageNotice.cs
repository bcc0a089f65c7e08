using System;

namespace Model
{
    /// <summary>
    /// 公告
    /// </summary>
    public class Belrator_ManageNotice
    {
        /// <summary>
        /// 自增编号
        /// </summary>
        public int Num { get; set; }
        /// <summary>
        /// 公告ID
        /// </summary>
        public string NoticeID_ { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string NoticeTitle { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string NoticeContent { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public string Time { get; set; }
        /// <summary>
        /// 发布职员
        /// </summary>
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// 数据库时间, set by the database
        /// </summary>
        public DateTime DBTimesTamp { get; set; }
    }
}
