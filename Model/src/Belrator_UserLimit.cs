/*
 * Holds one permission entry as text. It stores a key (Num), its grouping (TypeID_, Sort and
 * SortName), the permission itself (LimitType and LimitName), whether it is granted (LimitValue),
 * and Deleted, Comment and xiwamaxtime. Each property passes its value straight to and from a
 * private field with no check, so fields stay null until set.
 */
namespace Model
{
    /// <summary>
    /// Belrator_UserLimit:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Belrator_UserLimit
    {
        /// <summary>
        /// The empty constructor sets nothing, so every field is null.
        /// </summary>
        public Belrator_UserLimit()
        { }
        #region Model
        private string _num;
        private string _typeid_;
        private string _sort;
        private string _sortname;
        private string _limittype;
        private string _limitname;
        private string _limitvalue;
        /// <summary>
        /// Deleted follows the same "0" usable / "1" deleted text flag as Belrator_User.Deleted.
        /// </summary>
        private string _deleted;
        private string _comment;
        private string _xiwamaxtime;
        /// <summary>
        /// xiwamaxtime is stored and returned as given, as text.
        /// </summary>
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        /// <summary>
        /// 删除标记（0可用,1删除）
        /// </summary>
        public string Deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }
        /// <summary>
        /// 账号权限key（唯一规则:iii(厂家代码)yy(平台号)mm)
        /// </summary>
        public string Num
        {
            set { _num = value; }
            get { return _num; }
        }
        /// <summary>
        /// 账号权限品牌(MALBASEMA=再生系统运行管理权限,01aA=500-000辅助系统)
        /// </summary>
        public string TypeID_
        {
            set { _typeid_ = value; }
            get { return _typeid_; }
        }
        /// <summary>
        /// 排序(00-99)
        /// </summary>
        public string Sort
        {
            // Sort is text, so it orders numerically only when kept at two digits. For example, as
            // strings "10" comes before "9".
            set { _sort = value; }
            get { return _sort; }
        }
        /// <summary>
        /// 权限分类名（如：“市场管理权限”）
        /// </summary>
        public string SortName
        {
            set { _sortname = value; }
            get { return _sortname; }
        }
        /// <summary>
        /// 权限类型（00000050=商品采购）
        /// </summary>
        public string LimitType
        {
            set { _limittype = value; }
            get { return _limittype; }
        }
        /// <summary>
        /// 权限名称（如：“查看采购价格”）
        /// </summary>
        public string LimitName
        {
            set { _limitname = value; }
            get { return _limitname; }
        }
        /// <summary>
        /// 权限值（'0'表示不可用 '1'表示可用）
        /// </summary>
        public string LimitValue
        {
            // Only '0' and '1' are documented, but nothing enforces them. Callers must compare the
            // string, and null or other values are not converted.
            set { _limitvalue = value; }
            get { return _limitvalue; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        #endregion Model

    }
}
