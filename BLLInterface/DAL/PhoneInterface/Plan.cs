namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Plan, the work plans (Model.Plan) on the table the console's plans use
    /// </summary>
    public class Plan : PlanTable<Model.Plan>
    {
        public Plan()
            : base("Belrator_Plan", "EmployeeID,EmployeeName,DepartmentID,DepartmentName,Theme,Time,Content,CustomerID,CustomerName,obligate,obligate1,obligate2,obligate3,obligate4,obligate5")
        { }
    }
}
