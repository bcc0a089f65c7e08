/*
 * Holds one record keyed by an integer Nub, with employee and department IDs and names, a time, a
 * comment and seven spare obligate strings. Each property passes its value straight through to its
 * backing field with no checks. Nub is the only non-string member, so it is the only value that
 * cannot be null.
 */
namespace Model
{
    /// <summary>
    /// No constructor exists, so Nub starts at 0 and every string field starts at null. A record
    /// that was never numbered therefore cannot be told apart from one whose Nub is 0.
    /// </summary>
    public class Belrator_SignCount
    {
        private int _nub;
        private string _employeeid;
        private string _employeename;
        private string _departmentid;
        private string _departmentname;
        private string _time;
        private string _comment;
        /// <summary>
        /// Unlike Belrator_PromoRule_list, this class has obligate and obligate1 as well as
        /// obligate2 to obligate6.
        /// </summary>
        private string _obligate;
        private string _obligate1;
        private string _obligate2;
        private string _obligate3;
        private string _obligate4;
        private string _obligate5;
        private string _obligate6;
        /// <summary> 
        /// Nub
        /// </summary>
        public int Nub
        {
            // A source value that is text or may be null needs converting before assignment. For
            // example, int.Parse("12") gives 12, while int.Parse("") throws a FormatException.
            get { return _nub; }
            set { _nub = value; }
        }
        /// <summary> 
        /// EmployeeID
        /// </summary>
        public string EmployeeID
        {
            // The ID and the name are stored separately and are never checked against each other,
            // so setting one leaves the other unchanged.
            get { return _employeeid; }
            set { _employeeid = value; }
        }
        /// <summary> 
        /// EmployeeName
        /// </summary>
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }
        }
        /// <summary> 
        /// DepartmentID
        /// </summary>
        public string DepartmentID
        {
            // The department ID and name are likewise independent fields with no consistency check
            // between them.
            get { return _departmentid; }
            set { _departmentid = value; }
        }
        /// <summary> 
        /// DepartmentName
        /// </summary>
        public string DepartmentName
        {
            get { return _departmentname; }
            set { _departmentname = value; }
        }
        /// <summary> 
        /// Time
        /// </summary>
        public string Time
        {
            // The time is text with no format imposed, so sorting or filtering records by it only
            // works when every writer uses the same layout.
            get { return _time; }
            set { _time = value; }
        }
        /// <summary> 
        /// Comment
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        /// <summary> 
        /// obligate
        /// </summary>
        public string obligate
        {
            get { return _obligate; }
            set { _obligate = value; }
        }
        /// <summary> 
        /// obligate1
        /// </summary>
        public string obligate1
        {
            get { return _obligate1; }
            set { _obligate1 = value; }
        }
        /// <summary> 
        /// obligate2
        /// </summary>
        public string obligate2
        {
            get { return _obligate2; }
            set { _obligate2 = value; }
        }
        /// <summary> 
        /// obligate3
        /// </summary>
        public string obligate3
        {
            get { return _obligate3; }
            set { _obligate3 = value; }
        }
        /// <summary> 
        /// obligate4
        /// </summary>
        public string obligate4
        {
            get { return _obligate4; }
            set { _obligate4 = value; }
        }
        /// <summary> 
        /// obligate5
        /// </summary>
        public string obligate5
        {
            get { return _obligate5; }
            set { _obligate5 = value; }
        }
        /// <summary> 
        /// obligate6
        /// </summary>
        public string obligate6
        {
            get { return _obligate6; }
            set { _obligate6 = value; }
        }
    }
}
