/*
 * Holds one stock record as string properties over private fields; every setter stores its value
 * unchanged and every getter returns it, so unset properties read as null and no field is
 * validated or derived from another.
 */
namespace Model
{
    public class Stock
    {
        private string _stypeid_;

        private string _xiwamaxnumber;
        public string xiwamaxnumber
        {
            get { return _xiwamaxnumber; }
            set { _xiwamaxnumber = value; }
        }
        /// <summary>
        /// RowIndex is kept as a string like the rest and is not a position the class maintains;
        /// whatever fills the object supplies it.
        /// </summary>
        private string _RowIndex;
        public string RowIndex
        {
            get { return _RowIndex; }
            set { _RowIndex = value; }
        }
        private string _typeid_;
        private string _parid;
        private string _leveal;
        private string _sonnum;
        private string _soncount;
        private string _usercode;
        private string _fullname;
        private string _person;
        private string _tel;
        private string _mophone;
        private string _area;
        private string _namepy;
        private string _comment;

        /// <summary>
        /// STypeID_ and TypeID_ are separate, independent fields: setting one never changes the
        /// other, and nothing here requires them to match or differ.
        /// </summary>
        public string STypeID_
        {
            get { return _stypeid_; }
            set { _stypeid_ = value; }
        }
        public string TypeID_
        {
            get { return _typeid_; }
            set { _typeid_ = value; }
        }

        /// <summary>
        /// ParID, Leveal, Sonnum and Soncount carry no rule tying them together here, so a caller
        /// that changes one must update the others itself.
        /// </summary>
        public string ParID
        {
            get { return _parid; }
            set { _parid = value; }
        }

        public string Leveal
        {
            get { return _leveal; }
            set { _leveal = value; }
        }

        public string Sonnum
        {
            get { return _sonnum; }
            set { _sonnum = value; }
        }
        public string Soncount
        {
            get { return _soncount; }
            set { _soncount = value; }
        }

        public string UserCode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }

        public string FullName
        {
            get { return _fullname; }
            set { _fullname = value; }
        }

        public string Person
        {
            get { return _person; }
            set { _person = value; }
        }

        public string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        public string MoPhone
        {
            get { return _mophone; }
            set { _mophone = value; }
        }
        /// <summary>
        /// Area is text with no fixed set of allowed values in this class.
        /// </summary>
        public string Area
        {
            get { return _area; }
            set { _area = value; }
        }
        public string NamePy
        {
            get { return _namepy; }
            set { _namepy = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
