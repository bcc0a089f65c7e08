/*
 * Gives Belrator_ManagePriority the Belrator_ManageRecommended table and its PTypeID_ key; nothing
 * else is added.
 */
namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_ManageRecommended 推荐商品
    /// </summary>
    public class Belrator_ManageRecommended : Belrator_ManagePriority<Model.Belrator_ManageRecommended>
    {
        public Belrator_ManageRecommended() : base("Belrator_ManageRecommended", "PTypeID_")
        { }
    }
}
