/*
 * Holds one barcode row that ties a part and a unit to a colour and a size. For each of colour and
 * size it keeps an ID, a display name and a separate bar value, beside the combined FullBarCode.
 * All eleven properties are strings over private fields with no validation, so nothing here checks
 * that FullBarCode agrees with ColorBar and SizeBar, and that consistency rests with whoever fills
 * the row.
 */
namespace Model
{
    public class PTypeBarCode
    {
        /// <summary>
        /// 1.颜色尺码条码
        /// </summary>
        private string _fullbarcode;
        public string FullBarCode { set { _fullbarcode = value; } get { return _fullbarcode; } }
        /// <summary>
        /// 2.配件ID
        /// </summary>
        private string _ptypeid_;
        public string PTypeID_ { set { _ptypeid_ = value; } get { return _ptypeid_; } }
        /// <summary>
        /// 3.单位ID
        /// </summary>
        private string _unitid_;
        public string UnitID_ { set { _unitid_ = value; } get { return _unitid_; } }
        /// <summary>
        /// 4.颜色
        /// </summary>
        private string _colorid;
        public string ColorID { set { _colorid = value; } get { return _colorid; } }
        /// <summary>
        /// 5.颜色名称
        /// </summary>
        private string _colorname;
        public string ColorName { set { _colorname = value; } get { return _colorname; } }
        /// <summary>
        /// 6.颜色条码
        /// </summary>
        private string _colorbar;
        public string ColorBar { set { _colorbar = value; } get { return _colorbar; } }
        /// <summary>
        /// 7.尺码
        /// </summary>
        private string _sizeid;
        public string SizeID { set { _sizeid = value; } get { return _sizeid; } }
        /// <summary>
        /// 8.尺码名称
        /// </summary>
        private string _sizename;
        public string SizeName { set { _sizename = value; } get { return _sizename; } }
        /// <summary>
        /// 9.尺码
        /// </summary>
        private string _sizebar;
        public string SizeBar { set { _sizebar = value; } get { return _sizebar; } }
        /// <summary>
        /// 10.系统行
        /// </summary>
        private string _sysrow;
        /// <summary>
        /// SysRow is a string, so it keeps any leading zeros but compares as text rather than as a
        /// number.
        /// </summary>
        public string SysRow { set { _sysrow = value; } get { return _sysrow; } }
        /// <summary>
        /// 12.备注
        /// </summary>
        private string _comment;
        public string Comment { set { _comment = value; } get { return _comment; } }
    }
}
