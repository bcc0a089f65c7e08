/*
 * Carries registration and location details for one installation. It holds identifying codes, the
 * using organisation and its contact, where its system is reached (PCUrl and PCPort), and a
 * service address and version. All twelve values are strings in private fields, exposed through
 * matching get/set properties with no check.
 */
using System;

namespace Model
{
    /// <summary>
    /// There is no explicit constructor, so the default one leaves all twelve fields null.
    /// </summary>
    public class Belrator_UserPCInfoModel
    {
        private string _Codenumber;	//海鸟编码
        private string _SysID;	//海鸟机器码
        private string _Compary;	//使用单位
        private string _Industry;	//行业性质
        private string _Area;	//所在区域代码
        private string _Person;	//联系人
        private string _Mobile;	//联系电话
        private string _PCUrl;	//海鸟系统位置
        private string _PCPort;	//海鸟系统端口
        private string _Comment;	//备注
        private string _WXSerUrl;	//海鸟微服务地址
        private string _Version;	//海鸟微服务版本

        /// <summary>
        /// 海鸟编码
        /// </summary>
        public string Codenumber
        {
            // Codenumber and SysID are kept as given; nothing here relates or validates them.
            get { return _Codenumber; }
            set { _Codenumber = value; }
        }

        /// <summary>
        /// 海鸟机器码
        /// </summary>
        public string SysID
        {
            get { return _SysID; }
            set { _SysID = value; }
        }

        /// <summary>
        /// 使用单位
        /// </summary>
        public string Compary
        {
            get { return _Compary; }
            set { _Compary = value; }
        }

        /// <summary>
        /// 行业性质001行政事业位
        /// </summary>
        public string Industry
        {
            get { return _Industry; }
            set { _Industry = value; }
        }

        /// <summary>
        /// 所在区域代码
        /// </summary>
        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }

        /// <summary>
        /// 联系人
        /// </summary>
        public string Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }

        /// <summary>
        /// 海鸟系统位置
        /// </summary>
        public string PCUrl
        {
            // PCUrl and PCPort are stored separately; joining them into one address is left to
            // callers.
            get { return _PCUrl; }
            set { _PCUrl = value; }
        }

        /// <summary>
        /// 海鸟系统端口
        /// </summary>
        public string PCPort
        {
            // PCPort is text, so a caller needing a number must parse it and deal with null or
            // non-numeric values itself.
            get { return _PCPort; }
            set { _PCPort = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        /// <summary>
        /// 海鸟微服务地址
        /// </summary>
        public string WXSerUrl
        {
            get { return _WXSerUrl; }
            set { _WXSerUrl = value; }
        }
        /// <summary>
        /// 海鸟微服务版本
        /// </summary>
        public string Version
        {
            // Version is text, and no numeric version comparison is done here.
            get { return _Version; }
            set { _Version = value; }
        }
    }
}
