namespace Model
{
    /// <summary>
    /// 客户库存单明细, the same bill line as Belrator_CusCard_list
    /// </summary>
    public class belrator_cusstock_list : Belrator_CusCard_list
    {
    }
}
