/*
 * A plain data holder for one dated entry tied to an employee, department and customer, with
 * theme, times, content and five spare obligate fields. Every member is an auto-property with no
 * logic or validation.
 */
using System.Web;
using System.Data.SqlClient;

namespace Model
{
    /// <summary>
    ///说明：关于 Daily 的描述
    /// </summary>
    public class Daily
    {
        private int _nub;
        /// <summary>
        /// Nub is the only int member, so it reads 0 until set, while every string member reads
        /// null.
        /// </summary>
        public int Nub { get; set; }

        public string EmployeeID { get; set; }

        public string EmployeeName { get; set; }

        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Theme { get; set; }
        /// <summary>
        /// Time and PlanTime are strings, so no date format or ordering between them is enforced.
        /// </summary>
        public string Time { get; set; }
        public string PlanTime { get; set; }
        public string Content { get; set; }
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string obligate { get; set; }
        public string obligate1 { get; set; }
        public string obligate2 { get; set; }
        public string obligate3 { get; set; }
        public string obligate4 { get; set; }
    }
}
