/*
 * Holds one row of the image detail table as plain get/set properties over private fields, with no
 * validation; strings start as null and Num starts as 0. BillID and ImageTypeid have the same
 * names as on UploadImage, and Detailrowid and Times are extra per-row values kept as text.
 */
namespace Model
{
    /// <summary>
    /// 图片明细表实体类
    /// </summary>
    public class UploadImage_list
    {
        private int _num;
        private string _billid;
        private string _ImageTypeid;
        /// <summary>
        /// ImgIn is a string, so whatever the row stores here must already be text before it is
        /// assigned.
        /// </summary>
        private string _ImgIn;
        private string _comment;
        /// <summary>
        /// Times is text, not a number, so rows sorted by it as strings put "10" before "9".
        /// </summary>
        private string _times;
        private string _deleted;
        private string _isstop;
        private string _Detailrowid;
        private string _obligate2;
        private string _obligate1;

        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }


        public string BillID
        {
            get { return _billid; }
            set { _billid = value; }
        }


        public string Detailrowid
        {
            get { return _Detailrowid; }
            set { _Detailrowid = value; }
        }


        public string Times
        {
            get { return _times; }
            set { _times = value; }
        }


        public string ImageTypeid
        {
            get { return _ImageTypeid; }
            set { _ImageTypeid = value; }
        }


        public string ImgIn
        {
            get { return _ImgIn; }
            set { _ImgIn = value; }
        }


        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }


        public string Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }


        public string Isstop
        {
            get { return _isstop; }
            set { _isstop = value; }
        }


        public string obligate1
        {
            get { return _obligate1; }
            set { _obligate1 = value; }
        }


        public string obligate2
        {
            get { return _obligate2; }
            set { _obligate2 = value; }
        }

    }
}
