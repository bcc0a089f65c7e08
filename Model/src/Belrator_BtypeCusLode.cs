/*
 * Carries one record's values as plain strings. Each property only stores and returns its private
 * field, so nothing is validated, parsed or defaulted, and any property never set reads as null.
 */
namespace Model
{
    public class Belrator_BtypeCusLode
    {
        private string _num;

        public string Num
        {
            get { return _num; }
            set { _num = value; }
        }

        /// <summary>
        /// 编号  客户编号
        /// </summary>
        private string _Btypeid;
        /// <summary>
        /// 编号  职位编号
        /// </summary>
        private string _Lodeid;

        /// <summary>
        /// 第一个删除0   修改1
        /// </summary>
        private string _Deleted;
        /// <summary>
        /// Because the flag is a string, any text is accepted, not just the two values its field
        /// comment names, so readers must compare it as text.
        /// </summary>
        public string Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }
        /// <summary>
        /// 添加布局的人的id
        /// </summary>
        private string _loginid;
        /// <summary>
        /// 格外添加布局的人的id
        /// </summary>
        private string _MonSignNum;
        public string loginid
        {
            get { return _loginid; }
            set { _loginid = value; }
        }
        public string MonSignNum
        {
            get { return _MonSignNum; }
            set { _MonSignNum = value; }
        }

        /// <summary>
        /// The date is kept as unformatted text, so no date format is enforced when it is set.
        /// </summary>
        private string _Date;
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        /// <summary>
        /// This field's matching property is declared last in the class.
        /// </summary>
        private string _xiwamaxtime;

        public string Btypeid
        {
            get { return _Btypeid; }
            set { _Btypeid = value; }
        }
        public string Lodeid
        {
            get { return _Lodeid; }
            set { _Lodeid = value; }
        }
        public string xiwamaxtime
        {
            set { _xiwamaxtime = value; }
            get { return _xiwamaxtime; }
        }
    }
}
