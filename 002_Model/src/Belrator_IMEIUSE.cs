namespace Model
{
    /// <summary>
    /// IMEI使用登记
    /// </summary>
    public class Belrator_IMEIUSE
    {
    }
}
