namespace Model
{
    /// <summary>
    /// 客户拜访情况表
    /// </summary>
    public class MyCustomerCommunicate
    {
    }
}
