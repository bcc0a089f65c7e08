/*
 * Carries the device and login data for one sign-in: IMIE, Logindate, AccessId, SecretKey,
 * DeviceToken, LoginId, LoginName and TAG, all strings. Every property only stores and returns its
 * field, so nothing here formats dates, checks keys or links the device token to the login.
 */
namespace Model
{
    public class Pigeon
    {
        private string _imie;
        private string _accessId;
        private string _secretKey;
        private string _deviceToken;
        private string _LoginId;
        private string _LoginName;
        private string _TAG;
        /// <summary>
        /// IMIE
        /// </summary>
        public string IMIE
        {
            set { _imie = value; }
            get { return _imie; }
        }
       
        
        /// <summary>
        /// The login date is plain text, so its format is whatever the caller writes, and comparing
        /// two values compares strings, not dates.
        /// </summary>
        private string _logindate;
        /// <summary>
        /// 日期

        /// </summary>

        public string Logindate
        {
            set { _logindate = value; }
            get { return _logindate; }
        }
    
        /// <summary>
        /// AccessId, SecretKey and DeviceToken are set independently, so a value may be present
        /// while the others are still null.
        /// </summary>
        public string AccessId
        {
            set { _accessId = value; }
            get { return _accessId; }
        }
        public string SecretKey
        {
            set { _secretKey = value; }
            get { return _secretKey; }
        }
        public string DeviceToken
        {
            set { _deviceToken = value; }
            get { return _deviceToken; }
        }
        /// <summary>
        /// 登录人
        /// </summary>
        public string LoginId
        {
            set { _LoginId = value; }
            get { return _LoginId; }
        }
        public string LoginName
        {
            set { _LoginName = value; }
            get { return _LoginName; }
        }
        public string TAG
        {
            set { _TAG = value; }
            get { return _TAG; }
        }
    }
}
