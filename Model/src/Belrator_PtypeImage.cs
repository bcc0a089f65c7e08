/*
 * Wraps a single string PtypeID_ with a plain getter and setter and no checks.
 */
namespace Model
{
    public class Belrator_PtypeImage
    {
        private string _PtypeID_;
        /// <summary> 
        /// Ptypeid_
        /// </summary>
        public string PtypeID_
        {
            get { return _PtypeID_; }
            set { _PtypeID_ = value; }
        }
       
    }
}
