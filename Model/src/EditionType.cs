/*
 * Describes one edition category entry with a sequence number, sort key, code, name, delete flag
 * and notes, and each property only reads or writes its own field.
 */
namespace Model
{
    #region  版本类别
    /// <summary>
    /// 实体类EditionType 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class EditionType
    {
        /// <summary>
        /// 序号
        /// </summary>
        private int _num;
        /// <summary>
        /// This is an int, so an unset entry reads 0.
        /// </summary>
        public int Num
        {
            set { _num = value; }
            get { return _num; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        private string _sort;
        /// <summary>
        /// A string sort key, so ordering it as text differs from numeric order once values reach
        /// two digits.
        /// </summary>
        public string Sort
        {
            set { _sort = value; }
            get { return _sort; }
        }
        /// <summary>
        /// 类别编码
        /// </summary>
        private string _usercode;
        public string UserCode
        {
            set { _usercode = value; }
            get { return _usercode; }
        }
        /// <summary>
        /// 类别
        /// </summary>
        private string _fullname;
        public string FullName
        {
            set { _fullname = value; }
            get { return _fullname; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        private int? _deleted;
        /// <summary>
        /// Nullable, so null is a third state next to 0 and 1.
        /// </summary>
        public int? Deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string _say;
        public string Say
        {
            set { _say = value; }
            get { return _say; }
        }
        private string _comment;
        /// <summary>
        /// Named COMMENT in upper case, matching EditionList, so binding by name needs that exact
        /// casing.
        /// </summary>
        public string COMMENT
        {
            set { _comment = value; }
            get { return _comment; }
        }
    }
    #endregion
}
