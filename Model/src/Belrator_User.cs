/*
 * Holds one user record as text: each public property reads and writes its own private field with
 * no check, conversion or default, so every value is null until set and any string, including an
 * empty one, is accepted. Codes such as Deleted, TypeID_ and ETypeID_ are strings, so callers
 * compare text rather than numbers.
 */
namespace Model
{
	/// <summary>
	/// Belrator_User:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Belrator_User
	{
		/// <summary>
		/// The empty constructor sets nothing; callers fill the object one property at a time.
		/// </summary>
		public Belrator_User()
		{}
		#region Model
        private string _num;
        private string _stypeid_;
        private string _loginid;
        private string _loginname;
        private string _typeid_;
        private string _password;
        private string _etypeid_;
        private string _efullname;
        private string _deleted;
        private string _loginset;
        private string _sysid;
        private string _xiwamaxtime;
        /// <summary>
        /// xiwamaxtime is stored and returned as given, as text, with no parsing.
        /// </summary>
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        public string loginset
        {
            get { return _loginset; }
            set { _loginset = value; }
        }
        /// <summary>
        /// 删除标记(0可用,1删除)
        /// </summary>
        public string Deleted
        {
            // Only "0" and "1" are documented, but any other text or null passes through
            // unchanged.
            set { _deleted = value; }
            get { return _deleted; }
        }
        /// <summary>
        /// 唯一规则:IIII(注册用到的单位厂家代码)YY(平台号)--MMDDHHmmss
        /// </summary>
        public string Num
        {
            // Nothing here builds or checks the documented Num layout; a value of any length or
            // form is kept.
            set { _num = value; }
            get { return _num; }
        }
        /// <summary>
        /// 唯一码SysID(加密机器码)
        /// </summary>
        public string SysID
        {
            set { _sysid = value; }
            get { return _sysid; }
        }
        
        /// <summary>
        /// 服务器类型(唯一规则:fISRV--RMdd-YYMMDDhh----RYYMMdd,--)
        /// </summary>
        public string STypeID_
        {
            set { _stypeid_ = value; }
            get { return _stypeid_; }
        }
        /// <summary>
        /// 中午平台:我自己的微信ID(为了通知对方你已经成功连接)
        /// </summary>
        public string LoginId
        {
            set { _loginid = value; }
            get { return _loginid; }
        }
        /// <summary>
        /// 登陆名：我自己的微信昵称
        /// </summary>
        public string LoginName
        {
            set { _loginname = value; }
            get { return _loginname; }
        }
        /// <summary>
        /// 登陆类型(内外跳转方式)TYPE平台类型[5]+'-'+ETYPE登录端类型[0管理员,1一般用户,2.非公司内部网络购买者/销售者]
        /// </summary>
        public string TypeID_
        {
            // TypeID_ is documented as holding the ETypeID_ code after a '-', but the two
            // properties are set independently and nothing keeps them in step.
            set { _typeid_ = value; }
            get { return _typeid_; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            // The password is kept exactly as set; this class does no hashing or masking.
            set { _password = value; }
            get { return _password; }
        }
        /// <summary>
        /// 登录端类型(0管理员,1一般用户,2非公司内部网络登录的用户)
        /// </summary>
        public string ETypeID_
        {
            set { _etypeid_ = value; }
            get { return _etypeid_; }
        }
        /// <summary>
        /// 全名
        /// </summary>
        public string EFullName
        {
            set { _efullname = value; }
            get { return _efullname; }
        }
        #endregion Model

	}
}
