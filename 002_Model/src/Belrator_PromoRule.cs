namespace Model
{
    /// <summary>
    /// 促销规则单
    /// </summary>
    public class Belrator_PromoRule
    {
    }
}
