/*
 * Links one login (LoginId) to one price type (PriceType), with xiwamaxtime. All three are strings
 * passed straight through the properties with no check.
 */
namespace Model
{
    /// <summary>
    /// Belrator_UserPriceLimit:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Belrator_UserPriceLimit
    {
        public Belrator_UserPriceLimit()
        { }

        #region Model
        private string _LoginId;
        private string _xiwamaxtime;
        private string _PriceType;
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        public string LoginId
        {
            set { _LoginId = value; }
            get { return _LoginId; }
        }
        /// <summary>
        /// One object holds a single PriceType, so several types for one login means several
        /// objects.
        /// </summary>
        public string PriceType
        {
            set { _PriceType = value; }
            get { return _PriceType; }
        }
        #endregion Model

    }
}
