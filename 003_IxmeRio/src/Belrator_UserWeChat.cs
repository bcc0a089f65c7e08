using System.Data;
using Model;   
namespace IxmeRio
{
    public class Belrator_UserWeChat
    {
        private readonly WlgjDAL.Belrator_UserWeChat dal=new WlgjDAL.Belrator_UserWeChat();
        /// <summary>
        /// savedata and updata report true without storing anything, so a later lookup returns
        /// nothing.
        /// </summary>
        public bool savedata(string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            return true;
        }
        public bool updata(string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            return true;
        }
        /// <summary>
        /// The where text is not used; the result is always null.
        /// </summary>
        public System.Data.DataTable getdatatable(string where)
        {
            return null;
        }
        /// <summary>
        /// Always true, even for an unknown WeChat user id.
        /// </summary>
        public bool deletedata(string wxuserid)
        {
            return true;
        }
        public DataTable getbelrator_user(string etypeid)
        {
            return null;
        }
    }
}
