/*
 * Carries one signing record as a flat set of string auto-properties named for employee,
 * department, time, location, distance and type, plus four spare slots. The class has no
 * behaviour, validation or parsing. Every property starts as null, and any numeric or time value
 * has to be converted by whoever reads it.
 */
namespace Model {
    public class Belrator_Signing {
        private string _employeeid;
        public string QianType
        {
            get;
            set;
        }
        public string LeaveAddress
        {
            get;
            set;
        }
        public string Lodeid
        {
            get;
            set;
        }
        /// <summary>
        /// Time fields are strings, so ordering or durations need parsing first: compared as text,
        /// "9:00" sorts after "10:00".
        /// </summary>
        public string LoadTime
        {
            get;
            set;
        }
        public string BetweenTime
        {
            get;
            set;
        }
        private string _lodeid;
        /// <summary>
        /// Distances are text too: "1.5" + "2" gives "1.52", so sums must parse first.
        /// </summary>
        public string Mileage
        {
            get;
            set;
        }
        public string DayMileage
        {
            get;
            set;
        }
        public string OnLinetype
        {
            get;
            set;
        }
        public string EmployeeID
        {
            get;
            set;
        }
        private string _employeename;
        private string _departmentid;
        private string _departmentname;
        public string Endtime
        {
            get;
            set;
        }
        public string BTypeName
        {
            get;
            set;
        }
        public string EmployeeName
        {
            get;
            set;
        }
        public string DepartmentID
        {
            get;
            set;
        }
        public string DepartmentName
        {
            get;
            set;
        }
        public string Time
        {
            get;
            set;
        }
        /// <summary>
        /// 经度，例:"121.3861793";"0.0"表示无效!
        /// </summary>
        public string longitude
        {
            // Detecting the invalid marker means matching the exact string or parsing it, because
            // "0" and "0.00" are not equal to "0.0" as strings.
            get;
            set;
        }
        /// <summary>
        /// 纬度。
        /// </summary>
        public string latitude
        {
            // No range check is made, so any string, even an empty one, is stored as given.
            get;
            set;
        }
        private string _time;
        /// <summary>
        /// 地址信息。一般会包含省市区及其它的地址信息。
        /// </summary>
        public string Address
        {
            get;
            set;
        }
        /// <summary>
        /// 坐标点精确度。
        /// </summary>
        public string Accuracy
        {
            // The class enforces no unit or range here.
            get;
            set;
        }
        public string Comment
        {
            get;
            set;
        }
        /// <summary>
        /// obligate through obligate3 are independent string slots with no meaning fixed by this
        /// class.
        /// </summary>
        public string obligate
        {
            get;
            set;
        }
        public string obligate1
        {
            get;
            set;
        }
        public string obligate2
        {
            get;
            set;
        }
        public string obligate3
        {
            get;
            set;
        }
        public string BtypeId
        {
            get;
            set;
        }
        private string _longitude;
        private string _latitude;
        private string _address;
        private string _accuracy;
        private string _endtime;
        private string _comment;
        private string _qiantype;
        private string _onlinetype;
        private string _obligate;
        private string _obligate1;
        private string _obligate2;
        private string _obligate3;
        private string _btypeId;
        private string _BTypeName;
        private string _DayMileage;
        private string _Mileage;
        private string _BetweenTime;
        private string _LoadTime;
        private string _LeaveAddress;
    }
}
