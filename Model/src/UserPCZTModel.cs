/*
 * Carries one record of eight string values as get/set pairs over private fields, with no checks
 * and null as the only default. StartDate and LastDate are text, so any date comparison needs
 * parsing by the caller. State is free text, with no fixed set of values here.
 */
namespace Model
{
    public class UserPCZTModel
    {
        private string _sysid;
        private string _pcid;
        private string _ztdbname;
        private string _ztname;
        /// <summary>
        /// Compared as strings, StartDate and LastDate follow date order only when both use the
        /// same zero-padded, year-first format.
        /// </summary>
        private string _startdate;
        private string _lastdate;
        private string _state;
        private string _comment;
        public string SysID
        {
            get { return _sysid; }
            set { _sysid = value; }
        }


        public string PCID
        {
            get { return _pcid; }
            set { _pcid = value; }
        }


        public string ZTDBName
        {
            get { return _ztdbname; }
            set { _ztdbname = value; }
        }


        public string ZTName
        {
            get { return _ztname; }
            set { _ztname = value; }
        }


        public string StartDate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }


        public string LastDate
        {
            get { return _lastdate; }
            set { _lastdate = value; }
        }


        public string State
        {
            get { return _state; }
            set { _state = value; }
        }


        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

    }
}
