/*
 * Holds one unit record as a plain container of string properties, each backed by its own private
 * field with no checks, conversion or defaults beyond null, so callers fill and read it directly.
 */
namespace Model
{
    public class PTypeUnit
    {
        private string _ptypeid_;
        private string _unitid_;
        private string _unitnum;
        private string _unitname;
        /// <summary>
        /// UnitRate, like UnitNum and unitprice, is kept as text, so any arithmetic on it needs
        /// parsing by the caller, and an empty or non-numeric value is stored as is.
        /// </summary>
        private string _unitrate;
        private string _ratetype;
        private string _isdefault;
        private string _comment;

        private string _unitprice;

        public string unitprice
        {
            get { return _unitprice; }
            set { _unitprice = value; }
        }
        public string PTypeID_
        {
            get { return _ptypeid_; }
            set { _ptypeid_ = value; }
        }
        public string UnitID_
        {
            get { return _unitid_; }
            set { _unitid_ = value; }
        }

        public string UnitNum
        {
            get { return _unitnum; }
            set { _unitnum = value; }
        }

        public string UnitName
        {
            get { return _unitname; }
            set { _unitname = value; }
        }

        public string UnitRate
        {
            get { return _unitrate; }
            set { _unitrate = value; }
        }

        public string RateType
        {
            get { return _ratetype; }
            set { _ratetype = value; }
        }
        public string IsDefault
        {
            get { return _isdefault; }
            set { _isdefault = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
