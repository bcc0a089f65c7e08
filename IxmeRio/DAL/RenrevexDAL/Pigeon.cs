namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Pigeon, the same calls as Belrator_Pigeon
    /// </summary>
    public class Pigeon : Belrator_Pigeon
    {
    }
}
