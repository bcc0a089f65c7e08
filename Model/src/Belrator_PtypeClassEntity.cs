namespace Model
{
    /// <summary>
    /// 商品分类, the category record Belrator_PtypeClass
    /// </summary>
    public class Belrator_PtypeClassEntity : Belrator_PtypeClass
    {
    }
}
