namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:belrator_cusstock_list (客户库存单明细), the lines of Belrator_CusCard_list on their own table
    /// </summary>
    public class belrator_cusstock_list : Belrator_CusCard_list<Model.belrator_cusstock_list>
    {
        public belrator_cusstock_list()
            : base("belrator_cusstock_list")
        { }
    }
}
