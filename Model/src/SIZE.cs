/*
 * Holds one size record as string properties over private fields; every setter stores the value
 * unchanged and every getter returns it, so an unset property reads as null.
 */
namespace Model
{
    /// <summary>
    /// 尺码资料
    /// </summary>
    public class SIZE
    {

        private string _sizeid;

        public string SizeID
        {
            set { this._sizeid = value; }
            get { return this._sizeid; }
        }

        private string _tag;
        public string tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// xiwamaxnumber is a string too, so any numeric use of it needs parsing by the caller.
        /// </summary>
        private string _xiwamaxnumber;
        public string xiwamaxnumber
        {
            get { return _xiwamaxnumber; }
            set { _xiwamaxnumber = value; }
        }
        private string _sizename;
        public string SizeName
        {
            set { this._sizename = value; }
            get { return this._sizename; }
        }
        /// <summary>
        /// BarCode is plain text with no format or uniqueness check here, so two SIZE objects may
        /// carry the same code.
        /// </summary>
        private string _barcode;
        public string BarCode
        {
            set { this._barcode = value; }
            get { return this._barcode; }
        }
        private string _sysrow;
        public string SysRow
        {
            set { this._sysrow = value; }
            get { return this._sysrow; }
        }
        private string _comment;
        public string Comment
        {
            set { this._comment = value; }
            get { return this._comment; }
        }
    }
}
