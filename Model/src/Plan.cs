/*
 * Holds one work-plan entry: who wrote it and in which department, its theme, time and content,
 * the customer it concerns, and six spare text slots. Nub is the only int, so an unset Nub reads
 * 0, while every other property is a string that reads null until set. The setters store values as
 * given, so no rule here ties CustomerID to CustomerName or EmployeeID to DepartmentID.
 */
namespace Model
{
    public class Plan
    {
        /// <summary>
        /// Because an int defaults to 0, a new Plan that is never numbered looks the same as one
        /// whose sequence number really is 0.
        /// </summary>
        private int _nub;
        /// <summary>
        /// 1.序号
        /// </summary>
        public int Nub
        {
            set { _nub = value; }
            get { return _nub; }
        }
        private string _employeeid;
        /// <summary>
        /// 2.登录人ID
        /// </summary>
        public string EmployeeID
        {
            set { _employeeid = value; }
            get { return _employeeid; }
        }
        private string _employeename;
        /// <summary>
        /// 3.登录人姓名
        /// </summary>
        public string EmployeeName
        {
            set { _employeename = value; }
            get { return _employeename; }
        }
        private string _departmentid;
        /// <summary>
        /// 4.登录人部门ID
        /// </summary>
        public string DepartmentID
        {
            set { _departmentid = value; }
            get { return _departmentid; }
        }
        private string _departmentname;
        /// <summary>
        /// 5.登录人部门名称
        /// </summary>
        public string DepartmentName
        {
            set { _departmentname = value; }
            get { return _departmentname; }
        }
        private string _theme;
        /// <summary>
        /// 6.工作计划主题内容
        /// </summary>
        public string Theme
        {
            set { _theme = value; }
            get { return _theme; }
        }

        /// <summary>
        /// The plan time is a string with no fixed format, so sorting plans by it orders text, not
        /// moments in time: "9" sorts after "10".
        /// </summary>
        private string _time;
        /// <summary>
        /// 计划时间
        /// </summary>
        public string Time
        {
            set { _time = value; }
            get { return _time; }
        }
        
        private string _content;
        /// <summary>
        /// 7.工作计划内容
        /// </summary>
        public string Content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// CustomerID and CustomerName are set separately, so changing one leaves the other as it
        /// was, and the two can drift apart.
        /// </summary>
        private string _customerid;
        /// <summary>
        /// 8.往来客户ID
        /// </summary>
        public string CustomerID
        {
            set { _customerid = value; }
            get { return _customerid; }
        }
        private string _customername;
        /// <summary>
        /// 9.往来客户名称
        /// </summary>
        public string CustomerName
        {
            set { _customername = value; }
            get { return _customername; }
        }
        /// <summary>
        /// The obligate properties, from obligate to obligate5, start lower-case, unlike the other
        /// members here and unlike the Obligate properties of MyCustomerNetwork. Code that binds by
        /// case-sensitive name must use these exact spellings.
        /// </summary>
        private string _obligate;
        /// <summary>
        /// 10.保留字段
        /// </summary>
        public string obligate
        {
            set { _obligate = value; }
            get { return _obligate; }
        }
        private string _obligate1;
        /// <summary>
        /// 保留字段2
        /// </summary>
        public string obligate1
        {
            set { _obligate1 = value; }
            get { return _obligate1; }
        }
        private string _obligate2;
        /// <summary>
        /// 保留字段3
        /// </summary>
        public string obligate2
        {
            set { _obligate2 = value; }
            get { return _obligate2; }
        }
        private string _obligate3;
        /// <summary>
        /// 保留字段4
        /// </summary>
        public string obligate3
        {
            set { _obligate3 = value; }
            get { return _obligate3; }
        }
        private string _obligate4;
        /// <summary>
        /// 保留字段5
        /// </summary>
        public string obligate4
        {
            set { _obligate4 = value; }
            get { return _obligate4; }
        }
        private string _obligate5;
        /// <summary>
        /// 保留字段6
        /// </summary>
        public string obligate5
        {
            set { _obligate5 = value; }
            get { return _obligate5; }
        }
    }
}
