namespace Model
{
    /// <summary>
    /// 公告
    /// </summary>
    public class Belrator_ManageNotice
    {
    }
}
