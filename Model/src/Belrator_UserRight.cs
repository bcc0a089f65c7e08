/*
 * Pairs a login (LoginID) with one right (RightID) under a key Num, plus xiwamaxtime. Each
 * property stores and returns its string unchanged, so all four stay null until set.
 */
namespace Model
{
    /// <summary>
    /// Belrator_UserRight:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Belrator_UserRight
    {
        /// <summary>
        /// The empty constructor sets nothing.
        /// </summary>
        public Belrator_UserRight()
        { }
        #region Model
        private string _Num;
        private string _LoginID;
        private string _RightID;
        private string _xiwamaxtime;
        public string Num
        {
            set { _Num = value; }
            get { return _Num; }
        }
        public string LoginID
        {
            set { _LoginID = value; }
            get { return _LoginID; }
        }
        public string RightID
        {
            set { _RightID = value; }
            get { return _RightID; }
        }
        public string xiwamaxtime
        {
            set { _xiwamaxtime = value; }
            get { return _xiwamaxtime; }
        }
        #endregion Model

    }
}
