/*
 * Holds one detail row for an uploaded image as eleven string auto-properties with no behaviour,
 * each null until assigned. It matches Belrator_UpimageModel field for field, except that publicId
 * and pageType replace viewName and viewId. It is the element type of that model's Lupimage list.
 */
namespace Model
{
    public class Belrator_UpimageDetaModel
    {

        public string Num { get; set; }
        public string ImgIn { get; set; }
        public string Name { get; set; }
        public string billdate { get; set; }
        public string comment { get; set; }
        public string typename { get; set; }
        public string loginname { get; set; }
        public string times { get; set; }
        public string address { get; set; }
        public string publicId { get; set; }
        public string pageType { get; set; }

        private string _num;
        private string _imgIn;
        private string _name;
        private string _billdate;
        private string _comment;
        private string _typename;
        private string _loginname;
        private string _times;
        private string _address;
        private string _publicId;
        private string _pageType;
    
    }
}
