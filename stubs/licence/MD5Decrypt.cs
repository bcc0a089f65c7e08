// Stand-in for the maker's licence-key decryption, which is not to be had: it decrypts no key.
namespace DBUtility.PhoneInterface
{
    public partial class Belrator_Data
    {
        /// <summary>
        /// md5解密: an empty result for every key, so no key registers an account set
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            return "";
        }
    }
}
