namespace Model
{
    /// <summary>
    /// Binds one messaging-app account to a company ledger; ZTDBName names the database the ledger
    /// connects to, so a wrong value points the binding at another ledger.
    /// </summary>
    public class Belrator_UserWeChatModel
    {
        private string _ZTDBName;	//数据库连接
        private string _ZTName;	//账套名
        private string _Codenumber;	//批销编码
        private string _SysID;	//批销机器码
        private string _WeChatID;	//微信号
        /// <summary>
        /// LoginID is documented as platform type, a '-' and a sequence/date part, the same prefix
        /// pattern as Belrator_User.TypeID_; nothing here builds or checks it.
        /// </summary>
        private string _LoginID;	//登录IDTYPE平台类型+'-'+序号日期
        private string _Mobile;	//联系电话
        private string _Person;	//联系人
        /// <summary>
        /// State is text, "1" normal and "2" frozen per its note; any other value, null included,
        /// is neither and must be handled by the reader.
        /// </summary>
        private string _State;	//是否启用1正常2冻结
        private string _Comment;	//备注
        /// <summary>
        /// The creation time is a string, so sorting or comparing it as a time depends on a fixed
        /// format set by whoever fills it.
        /// </summary>
        private string _Cfilldt;	// 本笔记录生成时间

        /// <summary>
        /// 数据库连接
        /// </summary>
        public string ZTDBName
        {
            get { return _ZTDBName; }
            set { _ZTDBName = value; }
        }

        /// <summary>
        /// 账套名
        /// </summary>
        public string ZTName
        {
            get { return _ZTName; }
            set { _ZTName = value; }
        }

        /// <summary>
        /// 批销编码
        /// </summary>
        public string Codenumber
        {
            get { return _Codenumber; }
            set { _Codenumber = value; }
        }

        /// <summary>
        /// 批销机器码
        /// </summary>
        public string SysID
        {
            get { return _SysID; }
            set { _SysID = value; }
        }

        /// <summary>
        /// 微信号
        /// </summary>
        public string WeChatID
        {
            get { return _WeChatID; }
            set { _WeChatID = value; }
        }

        /// <summary>
        /// 登录IDTYPE平台类型+'-'+序号日期
        /// </summary>
        public string LoginID
        {
            get { return _LoginID; }
            set { _LoginID = value; }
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
        /// 联系人
        /// </summary>
        public string Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        /// <summary>
        /// 是否启用1正常2冻结
        /// </summary>
        public string State
        {
            get { return _State; }
            set { _State = value; }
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
        /// 本笔记录生成时间
        /// </summary>
        public string Cfilldt
        {
            get { return _Cfilldt; }
            set { _Cfilldt = value; }
        }
    }
}
