/*
 * Holds one record pairing a sizegroupid string with a sizeid string, plus rec, xiwamaxnumber and
 * tag; the class does not check that either id exists or that the pair is unique.
 */
namespace Model
{
    /// <summary>
    /// SizeGroupRelation:实体类
    /// </summary>
    public class SizeGroupRelation
    {
        #region Model
        private string _sizegroupid;
        private string _sizeid;
        private string _rec;
        private string _xiwamaxnumber;
        private string _tag;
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
        public string sizegroupid
        {
            set { _sizegroupid = value; }
            get { return _sizegroupid; }
        }
        public string sizeid
        {
            set { _sizeid = value; }
            get { return _sizeid; }
        }
        /// <summary>
        /// rec is stored as text, so any numeric ordering on it needs parsing by the caller.
        /// </summary>
        public string rec
        {
            set { _rec = value; }
            get { return _rec; }
        }
        #endregion Model

    }
}
