/*
 * Holds one record of the upload table as plain mutable state: each public property reads and
 * writes its own private field with no checks, conversion or defaults, so every string starts as
 * null and Num as 0 until a caller sets it. Apart from Num, every value is a string, including
 * BillDate and GPS, so any parsing or formatting is left to the code that fills or reads the
 * object. BillID and ImageTypeid have the same property names as on UploadImage_list.
 */
namespace Model
{
    /// <summary>
    /// 上传表实体类
    /// </summary>
    public class UploadImage
    {
        /// <summary>
        /// Num is the only numeric field; it defaults to 0, so an unset record looks the same as
        /// one set to 0.
        /// </summary>
        private int _num;
        private string _billid;
        private string _btypeid;
        private string _btypename;
        private string _imagetypeid;
        /// <summary>
        /// The date is kept as text and is never validated here, so two records can hold the same
        /// date written in different formats.
        /// </summary>
        private string _billdate;
        private string _etypeid;
        private string _DeviceID;
        private string _GPS;
        private string _address;
        private string _comment;
        private string _deleted;
        private string _isstop;
        /// <summary>
        /// The flag is a string, not a bool, so any text can be stored; nothing in this class
        /// decides which value means finished.
        /// </summary>
        private string _zt;           //是否上传完成表识
        private string _obligate2;
        private string _obligate1; //备用

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }


        public int Num
        {
            get{ return _num; }
            set{ _num = value; }
        }
        
        
        public string BillID
        {
            get{ return _billid; }
            set{ _billid = value; }
        }
        
        
        public string BtypeName
        {
            get{ return _btypename; }
            set{ _btypename = value; }
        }
        
        
        public string DeviceID
        {
            get{ return _DeviceID; }
            set{ _DeviceID = value; }
        }
        
        
        public string GPS
        {
            get{ return _GPS; }
            set{ _GPS = value; }
        }
        
        
        public string BtypeID
        {
            get{ return _btypeid; }
            set{ _btypeid = value; }
        }
        
        
        public string ImageTypeid
        {
            get{ return _imagetypeid; }
            set{ _imagetypeid = value; }
        }
        
        
        public string BillDate
        {
            get{ return _billdate; }
            set{ _billdate = value; }
        }
        
        
        public string ETypeID
        {
            get{ return _etypeid; }
            set{ _etypeid = value; }
        }
        
        
        public string Comment
        {
            get{ return _comment; }
            set{ _comment = value; }
        }
        
        
        /// <summary>
        /// Deleted and Isstop are strings too, so callers must compare text rather than test a
        /// bool.
        /// </summary>
        public string Deleted
        {
            get{ return _deleted; }
            set{ _deleted = value; }
        }
        
        
        public string Isstop
        {
            get{ return _isstop; }
            set{ _isstop = value; }
        }
        
        
        public string ZT
        {
            get{ return _zt; }
            set{ _zt = value; }
        }
        
        
        public string obligate1
        {
            get{ return _obligate1; }
            set{ _obligate1 = value; }
        }
        
        
        public string obligate2
        {
            get{ return _obligate2; }
            set{ _obligate2 = value; }
        }
        

    }
}
