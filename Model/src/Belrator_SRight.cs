/*
 * Holds one right setting as four string auto-properties with no logic or validation. Each value
 * is null until a caller sets it, and RState is free text rather than a checked set of states.
 */
namespace Model {
    /// <summary>
    /// belrator_SRight:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Belrator_SRight {
        public string xiwamaxtime {
            get;
            set;
        }
        public string Etypeid {
            get;
            set;
        }
        /// <summary>
        /// 设置ID
        /// </summary>
        public string RightID {
            get;
            set;
        }
        /// <summary>
        /// 权限状态
        /// </summary>
        public string RState {
            get;
            set;
        }
        private string _etypeid;
        private string _rightid;
        private string _rstate;
        private string _xiwamaxtime;
    }
}
