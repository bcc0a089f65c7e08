namespace Model
{
    /// <summary>
    /// Product category record; Deleted and Isstop are strings rather than bools, so callers decide
    /// which text counts as true.
    /// </summary>
    public class Belrator_PtypeClass
    {
        private string _nub;
        private string _classname;
        private string _classtype;
        private string _comment;
        /// <summary>
        /// A null Deleted or Isstop means unset, which the caller must treat apart from any
        /// false-like value.
        /// </summary>
        private string _deleted;
        private string _isstop;
        /// <summary>
        /// xiwamaxtime follows the same string pattern as in the other Belrator records.
        /// </summary>
        private string _xiwamaxtime;
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        /// <summary> 
        /// Isstop
        /// </summary>
        public string Isstop
        {
            get { return _isstop; }
            set { _isstop = value; }
        }
        /// <summary> 
        /// Classname
        /// </summary>
        public string Classname
        {
            get { return _classname; }
            set { _classname = value; }
        }
        /// <summary> 
        /// Classtype
        /// </summary>
        public string Classtype
        {
            get { return _classtype; }
            set { _classtype = value; }
        }
        /// <summary> 
        /// Comment
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        /// <summary> 
        /// Deleted
        /// </summary>
        public string Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        /// <summary> 
        /// Nub
        /// </summary>
        public string Nub
        {
            get { return _nub; }
            set { _nub = value; }
        }
       
    }
}
