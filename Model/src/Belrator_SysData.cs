/*
 * Holds one system setting row as string properties for its id, class, name, full name, value and
 * remark, plus the integer SysValues. No logic runs on get or set. Unset strings stay null, while
 * SysValues defaults to 0, so an unset row can't be told from an explicit 0.
 */
namespace Model {
    /// <summary>
    /// belrator_SysData:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Belrator_SysData {
        public string xiwamaxtime {
            get;
            set;
        }
        /// <summary>
        /// 设置ID主题
        /// </summary>
        public string SysID {
            get;
            set;
        }
        /// <summary>
        /// 设置类别
        /// </summary>
        public string TypeClass {
            get;
            set;
        }
        /// <summary>
        /// 设置排序
        /// </summary>
        public int SysValues {
            // Because this is an int, sorting on it is numeric: 10 comes after 9, whereas the
            // string "10" would come before "9".
            get;
            set;
        }
        /// <summary>
        /// 设置名称
        /// </summary>
        public string TypeName {
            get;
            set;
        }
        /// <summary>
        /// 设置全名
        /// </summary>
        public string FullName {
            get;
            set;
        }
        /// <summary>
        /// 设置值
        /// </summary>
        public string TypeValues {
            get;
            set;
        }
        /// <summary>
        /// 备注描述
        /// </summary>
        public string Comment {
            get;
            set;
        }
        private string _sysid;
        private string _typeclass;
        private int _sysvalues;
        private string _typename;
        private string _fullname;
        private string _typevalues;
        private string _comment;
        private string _xiwamaxtime;
    }
}
