/*
 * Carries one detail record of a self-service order, tagged with the account-set database and
 * name, bill code, user and receiver identifiers, arrival time, message type and WeChat ID. Every
 * field is a string, and each property only reads or writes its backing field. Numeric identifiers
 * and times therefore arrive as text and are not parsed or checked here.
 */
namespace Model
{
    /// <summary>
    /// 自助订单菜单明细
    /// </summary>
    public class Belrator_WXSendDetailModel
    {
        #region 模型
        private string _ztDbName;
        private string _ztName;
        private string _codenumber;
        private string _sysid;
        private string _sendid;

        private string _userSysid;
        private string _sendtimer;
        private string _content;
        private string _state;
        private string _comment;
        private string _sendname;
        private string _msgid;
        private string _wechatid;
        #endregion
        #region 属性

        /// <summary>
        /// 账套数据库名称
        /// </summary>
        public string ZTDBName
        {
            // ZTDBName and ZTName are stored separately, so setting one does not fill the other.
            set { _ztDbName = value; }
            get { return _ztDbName; }
        }
        /// <summary>
        /// 账套名称
        /// </summary>
        public string ZTName
        {
            set { _ztName = value; }
            get { return _ztName; }
        }
        /// <summary>
        /// 单据编码
        /// </summary>
        public string Codenumber
        {
            set { _codenumber = value; }
            get { return _codenumber; }
        }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Sysid
        {
            set { _sysid = value; }
            get { return _sysid; }
        }
        /// <summary>
        /// 接单人内码
        /// </summary>
        public string Sendid
        {
            set { _sendid = value; }
            get { return _sendid; }
        }
        /// <summary>
        /// 用户内码
        /// </summary>
        public string UserSysid
        {
            set { _userSysid = value; }
            get { return _userSysid; }
        }
        /// <summary>
        /// 到店时间
        /// </summary>
        public string Sendtimer
        {
            // A time kept as text, with no format enforced here.
            set { _sendtimer = value; }
            get { return _sendtimer; }
        }
        /// <summary>
        /// 修改内容 码.菜单名称,价格,数量
        /// </summary>
        public string Content
        {
            // Packs several values into one string, and the class does no splitting or validation,
            // so writer and reader must agree on the separator layout.
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// 修改状态(扣单、修改出品)
        /// </summary>
        public string State
        {
            // Plain text as well, so any check against a state must match the stored wording
            // exactly.
            set { _state = value; }
            get { return _state; }
        }
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        /// <summary>
        /// 接单用户名
        /// </summary>
        public string Sendname
        {
            set { _sendname = value; }
            get { return _sendname; }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public string Msgid
        {
            // The message type is held as text, not a number or enum, so any value is accepted.
            set { _msgid = value; }
            get { return _msgid; }
        }
        /// <summary>
        /// 微信号
        /// </summary>
        public string Wechatid
        {
            set { _wechatid = value; }
            get { return _wechatid; }
        }
        #endregion
    }
}
