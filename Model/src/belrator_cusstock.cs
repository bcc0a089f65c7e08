namespace Model
{
    /// <summary>
    /// 客户库存单表头, the same bill header as Belrator_CusCard
    /// </summary>
    public class belrator_cusstock : Belrator_CusCard
    {
    }
}
