/*
 * Holds one size group as lower-case string properties over private fields, with no logic: setters
 * store the value unchanged and getters return it.
 */
namespace Model
{
    /// <summary>
    /// SizeGroup:实体类
    /// </summary>
    public class SizeGroup
    {
        #region Model
        private string _sizegroupid;
        private string _name;
        private string _remark;
        private string _updatetag;
        private string _xiwamaxnumber;
        private string _tag;
        public string sizegroupid
        {
            set { _sizegroupid = value; }
            get { return _sizegroupid; }
        }
        public string xiwamaxnumber
        {
            set { _xiwamaxnumber = value; }
            get { return _xiwamaxnumber; }
        }
        public string tag
        {
            set { _tag = value; }
            get { return _tag; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// updatetag, like tag, is free text that the class neither sets nor clears, so it only
        /// changes when a caller writes it.
        /// </summary>
        public string updatetag
        {
            set { _updatetag = value; }
            get { return _updatetag; }
        }
        #endregion Model

    }
}
