namespace Model
{
    /// <summary>
    /// Links a promotion bill to a KtypeID; both ids are strings and are not checked for existence
    /// or format.
    /// </summary>
    public class Belrator_PromoStock
    {
        /// <summary>
        /// Nub is a string here but an int in Belrator_SignCount, so the two types cannot share key
        /// handling directly.
        /// </summary>
        private string _nub;
        private string _billnumberid;
        private string _KtypeID;
        private string _xiwamaxtime;
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        /// <summary>
        /// KtypeID
        /// </summary>
        public string KtypeID
        {
            get { return _KtypeID; }
            set { _KtypeID = value; }
        }
        /// <summary> 
        /// Billnumberid
        /// </summary>
        public string Billnumberid
        {
            get { return _billnumberid; }
            set { _billnumberid = value; }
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
}
