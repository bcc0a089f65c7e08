/*
 * Groups the values that identify a bill to be edited: page, bill type name, code and ID, bill
 * number, business flag, database name and edition name. Every field is a string passed through
 * its property unchanged.
 */
namespace Model
{
    #region  修改对象
    /// <summary>
    /// 修改对象
    /// </summary>
    public class XgModel
    {

        private string _page;
        /// <summary>
        /// Unlike the others, this property name is lower-case page, so code that binds by name
        /// must use that casing.
        /// </summary>
        public string page
        {
            set { _page = value; }
            get { return _page; }
        }
        private string _BillTypeName;
        public string BillTypeName
        {
            set { _BillTypeName = value; }
            get { return _BillTypeName; }
        }
        private string _BTypeID;
        public string BTypeID
        {
            set { _BTypeID = value; }
            get { return _BTypeID; }
        }
        private string _BillNumberID;
        public string BillNumberID
        {
            set { _BillNumberID = value; }
            get { return _BillNumberID; }
        }
        private string _BillTypeID;
        public string BillTypeID
        {
            set { _BillTypeID = value; }
            get { return _BillTypeID; }
        }
        private string _BillType;
        public string BillType
        {
            set { _BillType = value; }
            get { return _BillType; }
        }
        private string _IsBusiness;
        /// <summary>
        /// A flag held as text, so tests compare the stored string.
        /// </summary>
        public string IsBusiness
        {
            set { _IsBusiness = value; }
            get { return _IsBusiness; }
        }
        private string _DbName;
        /// <summary>
        /// The database name is kept as plain text, and nothing here checks it.
        /// </summary>
        public string DbName
        {
            set { _DbName = value; }
            get { return _DbName; }
        }
        private string _EditionName;
        public string EditionName
        {
            set { _EditionName = value; }
            get { return _EditionName; }
        }
    }
    #endregion
}
