/*
 * Holds one record's values as plain strings, each in a private field beside the property that
 * reads and writes it. No setter checks or changes its value, so nothing here keeps Num unique,
 * and every property never set returns null.
 */
namespace Model
{
    public class Belrator_BtypeLode//职位对象
    {
        /// <summary>
        /// No value is generated for this field here, so whoever builds the object must assign it.
        /// </summary>
        private string _num;
        /// <summary>
        /// 编号 职务编号 要自定义增加
        /// </summary>
        public string Num
        {
            get { return _num; }
            set { _num = value; }
        }

        private string _FullName;
        /// <summary>
        /// 名称  职务名称
        /// </summary>
        public string FullName
        {
            set { _FullName = value; }
            get { return _FullName; }
        }


        private string _Comment;
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            set { _Comment = value; }
            get { return _Comment; }
        }

        private string _ETypeId;
        public string ETypeId
        {
            set { _ETypeId = value; }
            get { return _ETypeId; }
        }


        /// <summary>
        /// The date is held as text with no format check.
        /// </summary>
        private string _Date;
        public string Date
        {
            set { _Date = value; }
            get { return _Date; }
        }

        private string _xiwamaxtime;

        public string xiwamaxtime
        {
            set { _xiwamaxtime = value; }
            get { return _xiwamaxtime; }
        }


        private string _UserCode;
        public string UserCode
        {
            set { _UserCode = value; }
            get { return _UserCode; }
        }
    }
}
