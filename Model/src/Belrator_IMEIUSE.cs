/*
 * Holds one pairing of a phone's IMEI with the login user that uses it, as two plain string
 * properties with no checks.
 */
namespace Model
{
    /// <summary>
    /// IMEI使用登记
    /// </summary>
    public class Belrator_IMEIUSE
    {
        private string _IMEI;
        private string _LoginID;

        /// <summary>
        /// 手机IMEI
        /// </summary>
        public string IMEI
        {
            set { _IMEI = value; }
            get { return _IMEI; }
        }

        /// <summary>
        /// 使用该手机的登录用户
        /// </summary>
        public string LoginID
        {
            set { _LoginID = value; }
            get { return _LoginID; }
        }
    }
}
