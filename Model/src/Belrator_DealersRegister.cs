/*
 * Carries one dealer registration record between the code that fills it and the code that reads
 * it, with every value held as a string: registration and expiry times, first start time, site
 * count, hardware identifiers, edition type and stop flag. Each public property only reads or
 * writes its own backing field, with no checks or conversion, so parsing times, counts or flags is
 * left to the caller.
 */
using System;

namespace Model
{
    /// <summary>
    /// 实体类 Belrator_DealersRegister 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Belrator_DealersRegister
    {
        private string _phone;
        private string _type;
        private string _cdkey;
        private string _keys;
        private string _test;
        private string _typebanben;
        private string _remark;
        private string _remark1;
        private string _remark2;
        private string _remark3;
        private string _remark4;
        /// <summary>
        /// 经销商第一次启动时间
        /// </summary>
        private string _FirstStartTime;
        public string FirstStartTime
        {
            get { return _FirstStartTime; }
            set { _FirstStartTime = value; }
        }
        /// <summary>
        /// 硬件信息(硬盘序列号)
        /// </summary>
        private string _pchardware;
        /// <summary>
        /// Kept apart from RegisterHardWareInfo, so setting one does not change the other.
        /// </summary>
        public string Pchardware
        {
            get { return _pchardware; }
            set { _pchardware = value; }
        }
        /// <summary>
        /// 经销商注册时间
        /// </summary>
        private string _RegisterTime;
        public string RegisterTime
        {
            get { return _RegisterTime; }
            set { _RegisterTime = value; }
        }
        /// <summary>
        /// 经销商注册到期时间
        /// </summary>
        private string _RegisterEndTime;
        /// <summary>
        /// Stored as text, so nothing here checks its format or that it falls after RegisterTime.
        /// </summary>
        public string RegisterEndTime
        {
            get { return _RegisterEndTime; }
            set { _RegisterEndTime = value; }
        }
        /// <summary>
        /// 经销商注册站点数量
        /// </summary>
        private string _RegisterUsercount;
        /// <summary>
        /// This is a string, so a count such as "5" must be parsed before any numeric limit check.
        /// </summary>
        public string RegisterUsercount
        {
            get { return _RegisterUsercount; }
            set { _RegisterUsercount = value; }
        }
        /// <summary>
        /// 经销商注册硬件信息
        /// </summary>
        private string _RegisterHardWareInfo;
        public string RegisterHardWareInfo
        {
            get { return _RegisterHardWareInfo; }
            set { _RegisterHardWareInfo = value; }
        }
        /// <summary>
        /// 注册类型(类别:试用版、标准版、专业版、训练版)
        /// </summary>
        private string _Type;
        /// <summary>
        /// C# names are case-sensitive, so this property uses _Type and never the lowercase _type
        /// field declared above.
        /// </summary>
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// 是否停用(类别:True、False)
        /// </summary>
        private string _IsStop;
        /// <summary>
        /// Held as text rather than bool, so a check must compare or parse the stored words.
        /// </summary>
        public string IsStop
        {
            get { return _IsStop; }
            set { _IsStop = value; }
        }
    }
}
