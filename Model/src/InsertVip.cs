namespace Model
{
    /// <summary>
    /// 创建会员, the member card record Belrator_VipCardInfo sent from the phone
    /// </summary>
    public class InsertVip : Belrator_VipCardInfo
    {
    }
}
