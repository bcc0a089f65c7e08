namespace Model
{
    /// <summary>
    /// Plain holder for one customer contact row; every field is a string with no parsing or
    /// checks, so null, empty and malformed values all pass through unchanged and callers must
    /// validate them.
    /// </summary>
    public class MyCustomerNetwork
    {
        /// <summary>
        /// 关联人
        /// </summary>
        private string _person;
        /// <summary>
        /// Person and TypeName carry no number in their summaries, unlike the numbered fields
        /// below, so they sit outside the numbered field list.
        /// </summary>
        public string Person { get { return _person; } set { _person = value; } }
        /// <summary>
        /// 客户类型
        /// </summary>
        private string _typeName;
        public string TypeName { get { return _typeName; } set { _typeName = value; } }
        /// <summary>
        /// 1.系统单据号
        /// </summary>
        private string _billNumberID;

        /// <summary>

        /// 1.系统单据号

        /// </summary>

        public string BillNumberID
        {
            // Setter and getter only store and return the backing field, so assigning null is kept
            // as null, not turned into an empty string.
            set { _billNumberID = value; }
            get { return _billNumberID; }
        }
        /// <summary>
        /// 2.登录号
        /// </summary>
        private string _loginID;
        /// <summary>

        /// 2.登录号

        /// </summary>

        public string LoginID
        {
            set { _loginID = value; }
            get { return _loginID; }
        }
        /// <summary>
        /// 3.登录名
        /// </summary>
        private string _loginName;
        /// <summary>

        /// 3.登录名

        /// </summary>

        public string LoginName
        {
            set { _loginName = value; }
            get { return _loginName; }
        }
        /// <summary>
        /// 4.往来客户ID
        /// </summary>
        private string _customID;
        /// <summary>

        /// 4.往来客户ID

        /// </summary>

        public string CustomID
        {
            set { _customID = value; }
            get { return _customID; }
        }
        /// <summary>
        /// 5.客户名称
        /// </summary>
        private string _customName;
        /// <summary>

        /// 5.客户名称

        /// </summary>

        public string CustomName
        {
            set { _customName = value; }
            get { return _customName; }
        }
        /// <summary>
        /// 6.电话
        /// </summary>
        private string _tel;
        /// <summary>

        /// 6.电话

        /// </summary>

        public string Tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        /// <summary>
        /// 7.地址
        /// </summary>
        private string _address;
        /// <summary>

        /// 7.地址

        /// </summary>

        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        /// <summary>
        /// 8.经度
        /// </summary>
        private string _longitude;
        /// <summary>

        /// 8.经度

        /// </summary>

        public string Longitude
        {
            // Longitude is text, not a number; a value such as "116.40" must be parsed by the
            // caller, and a bad value is not rejected here.
            set { _longitude = value; }
            get { return _longitude; }
        }
        /// <summary>
        /// 9.纬度
        /// </summary>
        private string _latitude;
        /// <summary>

        /// 9.纬度

        /// </summary>

        public string Latitude
        {
            // Latitude is also text, so the pair can be stored with only one side set or in any
            // number format.
            set { _latitude = value; }
            get { return _latitude; }
        }
        /// <summary>
        /// 10.作废
        /// </summary>
        private string _deleted;
        /// <summary>

        /// 10.作废

        /// </summary>

        public string Deleted
        {
            // Deleted is a string rather than a bool, so the flag's encoding is whatever the
            // caller writes; this class never reads or interprets it.
            set { _deleted = value; }
            get { return _deleted; }
        }
        /// <summary>
        /// 11.停用
        /// </summary>
        private string _isstop;
        /// <summary>

        /// 11.停用

        /// </summary>

        public string Isstop
        {
            // Isstop follows the same rule as Deleted: a free-form string flag with no value
            // enforced here.
            set { _isstop = value; }
            get { return _isstop; }
        }
        /// <summary>
        /// 12.备注
        /// </summary>
        private string _comment;
        /// <summary>

        /// 12.备注

        /// </summary>

        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        /// <summary>
        /// 13.保留字段
        /// </summary>
        private string _obligate;
        /// <summary>

        /// 13.保留字段

        /// </summary>

        public string Obligate
        {
            // Obligate through Obligate6 are generic spare slots; nothing here gives them a
            // meaning, so their contents depend on how callers fill them.
            set { _obligate = value; }
            get { return _obligate; }
        }
        /// <summary>
        /// 14.保留字段2
        /// </summary>
        private string _obligate1;
        /// <summary>

        /// 14.保留字段2

        /// </summary>

        public string Obligate1
        {
            set { _obligate1 = value; }
            get { return _obligate1; }
        }
        /// <summary>
        /// 15.保留字段3
        /// </summary>
        private string _obligate2;
        /// <summary>

        /// 15.保留字段3

        /// </summary>

        public string Obligate2
        {
            set { _obligate2 = value; }
            get { return _obligate2; }
        }
        /// <summary>
        /// 16.保留字段4
        /// </summary>
        private string _obligate3;
        /// <summary>

        /// 16.保留字段4

        /// </summary>

        public string Obligate3
        {
            set { _obligate3 = value; }
            get { return _obligate3; }
        }
        /// <summary>
        /// 17.保留字段5
        /// </summary>
        private string _obligate4;
        /// <summary>

        /// 17.保留字段5

        /// </summary>

        public string Obligate4
        {
            set { _obligate4 = value; }
            get { return _obligate4; }
        }
        /// <summary>
        /// 18.保留字段6
        /// </summary>
        private string _obligate5;
        /// <summary>

        /// 18.保留字段6

        /// </summary>

        public string Obligate5
        {
            set { _obligate5 = value; }
            get { return _obligate5; }
        }
        /// <summary>
        /// 19.保留字段7
        /// </summary>
        private string _obligate6;
        /// <summary>

        /// 19.保留字段7

        /// </summary>

        public string Obligate6
        {
            set { _obligate6 = value; }
            get { return _obligate6; }
        }
    }
}
