/*
 * Describes one edition model entry: a numeric and a text sequence number, a visibility flag, a
 * sort key, names, the edition, the database version, a delete flag and notes. Each property reads
 * or writes a single private field with no conversion, so callers do any parsing and ordering.
 */
namespace Model
{
     #region  版本型号
    /// <summary>
    /// 实体类EditionList 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class EditionList
    {
        /// <summary>
        /// 序号
        /// </summary>
        private int _num;
        /// <summary>
        /// An int that defaults to 0, while Xu below holds a sequence number as text, and nothing
        /// keeps the two in step.
        /// </summary>
        public int Num
        {
            set { _num = value; }
            get { return _num; }
        }
        private string _xu;
        /// <summary>
        /// 序号
        /// </summary>
        public string Xu
        {
            set { _xu = value; }
            get { return _xu; }
        }
        private string _hide;
        /// <summary>
        /// 是否显示
        /// </summary>
        public string Hide
        {
            // Visibility is stored as a string, so a check compares its text.
            set { _hide = value; }
            get { return _hide; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        private string _sort;
        /// <summary>
        /// Sorting on this string as text ranks "10" before "9", so numeric order needs parsing
        /// first.
        /// </summary>
        public string Sort
        {
            set { _sort = value; }
            get { return _sort; }
        }
        /// <summary>
        /// 版本型号
        /// </summary>
        private string _name;
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 版本型号编码
        /// </summary>
        private string _typenum;
        public string TypeNum
        {
            set { _typenum = value; }
            get { return _typenum; }
        }
        /// <summary>
        /// 版本
        /// </summary>
        private string _edition;
        public string Edition
        {
            set { _edition = value; }
            get { return _edition; }
        }
        /// <summary>
        /// 版本全称
        /// </summary>
        private string _fullname;
        public string FullName
        {
            set { _fullname = value; }
            get { return _fullname; }
        }
        /// <summary>
        /// 数据库版本号
        /// </summary>
        private string _dbver;
        /// <summary>
        /// The database version is kept as text, so comparing versions needs parsing first.
        /// </summary>
        public string DBVer
        {
            set { _dbver = value; }
            get { return _dbver; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        private int? _deleted;
        /// <summary>
        /// Nullable, so null is a state distinct from 0 and 1.
        /// </summary>
        public int? Deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }
        private string _say;
        public string Say
        {
            set { _say = value; }
            get { return _say; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string _comment;
        /// <summary>
        /// Exposes _comment under the upper-case name COMMENT, so code that binds by name must use
        /// that casing.
        /// </summary>
        public string COMMENT
        {
            set { _comment = value; }
            get { return _comment; }
        }
    }
    #endregion
}
