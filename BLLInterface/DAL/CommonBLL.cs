namespace DBUtility
{
    /// <summary>
    /// 公共信息: the code of the user who works the phone interface (销售制单 when a bill's employee is this one)
    /// </summary>
    public class CommonBLL
    {
        public static readonly CommonBLL Instance = new CommonBLL();

        public string Name { get; set; }
    }
}
