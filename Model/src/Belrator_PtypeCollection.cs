namespace Model
{
    /// <summary>
    /// One saved product per LoginId and Ptypeid_; the class itself does not stop duplicate pairs.
    /// </summary>
    public class Belrator_PtypeCollection
    {
        private string _nub;
        private string _LoginId;
        private string _Ptypeid_;
        /// <summary>
        /// Createdate is text, so sorting by it is ordinal unless the caller parses it.
        /// </summary>
        private string _Createdate;

        private string _xiwamaxtime;
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        /// <summary>
        /// LoginId
        /// </summary>
        public string LoginId
        {
            get { return _LoginId; }
            set { _LoginId = value; }
        }
        /// <summary> 
        /// Ptypeid_
        /// </summary>
        public string Ptypeid_
        {
            get { return _Ptypeid_; }
            set { _Ptypeid_ = value; }
        }
        /// <summary> 
        /// Createdate
        /// </summary>
        public string Createdate
        {
            get { return _Createdate; }
            set { _Createdate = value; }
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

    /// <summary>
    /// Same shape as Belrator_PtypeCollection plus PtypeType and minus xiwamaxtime, so copying
    /// between the two must set or drop those fields by hand.
    /// </summary>
    public class Belrator_PtypeCollectionEntity
    {
        private string _nub;
        private string _LoginId;
        private string _Ptypeid_;
        private string _Createdate;
        /// <summary>
        /// The private field is _type but the public property is PtypeType; anything bound by
        /// property name sees PtypeType.
        /// </summary>
        private string _type;

        /// <summary> 
        /// Nub
        /// </summary>
        public string Nub
        {
            get { return _nub; }
            set { _nub = value; }
        }
        /// <summary>
        /// LoginId
        /// </summary>
        public string LoginId
        {
            get { return _LoginId; }
            set { _LoginId = value; }
        }
        /// <summary> 
        /// Ptypeid_
        /// </summary>
        public string Ptypeid_
        {
            get { return _Ptypeid_; }
            set { _Ptypeid_ = value; }
        }
        /// <summary> 
        /// Createdate
        /// </summary>
        public string Createdate
        {
            get { return _Createdate; }
            set { _Createdate = value; }
        }
        /// <summary> 
        /// PtypeType
        /// </summary>
        public string PtypeType
        {
            get { return _type; }
            set { _type = value; }
        }

    }
}
