/*
 * Describes an uploaded image with string fields plus a list of Belrator_UpimageDetaModel rows in
 * Lupimage. Nothing here creates that list, so Lupimage stays null until a caller assigns one, and
 * it must be set before items are added.
 */
using System.Collections.Generic;

namespace Model
{
    using System.Collections.Generic;

    public class Belrator_UpimageModel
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
        public string viewName { get; set; }
        public string viewId { get; set; }

        private List<Belrator_UpimageDetaModel> _lupimage;
        private string _num;
        private string _imgIn;
        private string _name;
        private string _billdate;
        private string _comment;
        private string _typename;
        private string _loginname;
        private string _times;
        private string _address;
        private string _viewName;
        private string _viewId;

        /// <summary>
        /// Assignment stores the caller's list reference itself. The class places no limit on its
        /// size, and an empty list is accepted.
        /// </summary>
        public List<Belrator_UpimageDetaModel> Lupimage { get; set; }
    }
}
