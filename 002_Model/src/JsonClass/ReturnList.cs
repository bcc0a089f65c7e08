namespace Model.JsonClass
{
    /// <summary>
    /// 考勤提交返回结果
    /// </summary>
    public class ReturnList
    {
    }
}
