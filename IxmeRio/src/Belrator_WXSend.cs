/*
 * Forwards reads and writes of repeat-type user settings to RenrevexDAL.Belrator_WXSend through
 * one readonly data-access object, returning each result unchanged.
 */
using System.Data;
using Model;

namespace IxmeRio
{
    public class Belrator_WXSend
    {
        private readonly RenrevexDAL.Belrator_WXSend dal = new RenrevexDAL.Belrator_WXSend();
        /// <summary>
        /// where is forwarded as given. This method and the next take the same kind of string and
        /// differ only in which data-layer method receives it.
        /// </summary>
        public DataTable getdatatable(string where)
        {
            return dal.getdatatable(where);
        }

        public DataTable getretypeuserdatatable(string where)
        {
            return dal.getretypeuserdatatable(where);
        }


        /// <summary>
        /// Sysid, retypeid and wxuserid go through in that order, while the update below takes
        /// Sysid with its values and the delete takes only wxuserid.
        /// </summary>
        public bool saveretypeuserdata(string Sysid, string retypeid,string wxuserid)
        {
            return dal.saveretypeuserdata(Sysid, retypeid, wxuserid);
        }
        public bool updateretypeuserdata(string Sysid, string timesvalue,string content,string cstatus)
        {
            return dal.updateretypeuserdata(Sysid, timesvalue, content, cstatus);
        }
        public bool deleteretypeuserdata(string wxuserid)
        {
            return dal.deleteretypeuserdata(wxuserid);
        }


        public bool SaveData(string EditionName, string repeatertype, string timesvalue)
        {
            return dal.SaveData(EditionName, repeatertype, timesvalue);
        }
    }
}
