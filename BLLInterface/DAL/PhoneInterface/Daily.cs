namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Daily, the daily work reports (Model.Daily)
    /// </summary>
    public class Daily : PlanTable<Model.Daily>
    {
        public Daily()
            : base("Belrator_Daily", "EmployeeID,EmployeeName,DepartmentID,DepartmentName,Theme,Time,PlanTime,Content,CustomerID,CustomerName,obligate,obligate1,obligate2,obligate3,obligate4")
        { }
    }
}
