namespace Model.JsonClass
{
    /// <summary>
    /// 拜访计划明细
    /// </summary>
    public class VisitPlan
    {
    }
}
