/*
 * Holds one unit row as five string properties with no logic, and each value is null until set.
 * UnitID_ keeps its trailing underscore, so any mapping by property name must use that exact
 * spelling.
 */
namespace Model {
    /// <summary>
    /// belrator_Units:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Belrator_Units {
        public string xiwamaxtime {
            get;
            set;
        }
        /// <summary>
        /// 设置ID
        /// </summary>
        public string Num {
            // Num is a string, so it keeps leading zeros and sorts as text, with "10" before "9".
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment {
            get;
            set;
        }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string FullName {
            get;
            set;
        }
        /// <summary>
        /// 设置类型
        /// </summary>
        public string UnitID_ {
            get;
            set;
        }
        /// <summary>
        /// 设置代码
        /// </summary>
        public string UserCode {
            get;
            set;
        }
        private string _Num;
        private string _Unitid_;
        private string _Usercode;
        private string _Fullname;
        private string _Comment;
        private string _xiwamaxtime;
    }
}
