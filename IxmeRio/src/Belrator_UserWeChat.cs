/*
 * Forwards saving, updating, reading and deleting of records to a WlgjDAL.Belrator_UserWeChat
 * instance and returns its results as is.
 */
using System.Data;
using Model;   
namespace IxmeRio
{
    public class Belrator_UserWeChat
    {
        private readonly WlgjDAL.Belrator_UserWeChat dal=new WlgjDAL.Belrator_UserWeChat();
        public bool savedata(string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            return dal.savedata(SysID, WeChatID, LoginID, Mobile, Person, Comment);
        }
        /// <summary>
        /// updata takes the same six strings as savedata, in the same order from SysID through
        /// Comment; keep that order, since a swap still compiles.
        /// </summary>
        public bool updata(string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            return dal.updata(SysID, WeChatID, LoginID, Mobile, Person, Comment);
        }
        public System.Data.DataTable getdatatable(string where)
        {
            // The where text is handed on unchanged; nothing here builds or checks it.
            return dal.getdatatable(where);
        }
        public bool deletedata(string wxuserid)
        {
            return dal.deletedata(wxuserid);
        }
        public DataTable getbelrator_user(string etypeid)
        {
            return dal.getbelrator_user(etypeid);
        }
    }
}
