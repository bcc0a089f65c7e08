/*
 * Carries registration state as strings, covering start, registration and end times, a user count,
 * hardware details, a type and a stop flag, with no behaviour of its own.
 */
using System;

namespace Model
{
    /// <summary>
    /// Eight properties are exposed, and with no constructor every one of them starts null.
    /// </summary>
    public class Belrator_Register
    {
        private string _FirstStartTime;
        private string _RegisterTime;
        private string _pchardware;
        private string _RegisterEndTime;
        private string _RegisterUsercount;
        private string _RegisterHardWareInfo;
        private string _Type;
        private string _IsStop;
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
        /// 首次开启服务的时间
        /// </summary>
        public string FirstStartTime
        {
            get { return _FirstStartTime; }
            set { _FirstStartTime = value; }
        }

        /// <summary>
        /// 电脑硬件信息
        /// </summary>
        public string Pchardware
        {
            get { return _pchardware; }
            set { _pchardware = value; }
        }

        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegisterTime
        {
            get { return _RegisterTime; }
            set { _RegisterTime = value; }
        }

        /// <summary>
        /// 注册结束时间
        /// </summary>
        public string RegisterEndTime
        {
            // Because the end time is text, an expiry check must parse it. Comparing two such
            // strings ordinally only orders them correctly when both use one fixed-width layout
            // such as yyyy-MM-dd.
            get { return _RegisterEndTime; }
            set { _RegisterEndTime = value; }
        }

        /// <summary>
        /// 注册用户数
        /// </summary>
        public string RegisterUsercount
        {
            // The count is held as text, and int.Parse throws on null or "", so callers need
            // TryParse or a fallback value.
            get { return _RegisterUsercount; }
            set { _RegisterUsercount = value; }
        }

        /// <summary>
        /// 注册手机绑定码
        /// </summary>
        public string RegisterHardWareInfo
        {
            get { return _RegisterHardWareInfo; }
            set { _RegisterHardWareInfo = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            // This property reads and writes _Type. C# names are case-sensitive, so the lowercase
            // _type field is a separate value that this property never touches.
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// 是否停用
        /// </summary>
        public string IsStop
        {
            get { return _IsStop; }
            set { _IsStop = value; }
        }

    }
}
