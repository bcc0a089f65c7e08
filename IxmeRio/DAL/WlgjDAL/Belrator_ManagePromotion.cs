/*
 * Declares the promotion-content data class; its only code hands "Belrator_ManagePromotion" and
 * "ContentID_" to the Belrator_ManagePriority base constructor.
 */
namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_ManagePromotion 促销内容
    /// </summary>
    public class Belrator_ManagePromotion : Belrator_ManagePriority<Model.Belrator_ManagePromotion>
    {
        public Belrator_ManagePromotion() : base("Belrator_ManagePromotion", "ContentID_")
        { }
    }
}
