/*
 * Stores when each report is pushed over WeChat, in Belrator_WXSend keyed by EditionName and
 * RepeaterType, and which WeChat users receive a report on a system, in Belrator_WXRetypeUser.
 * Reads go through Select with a where text written by the caller; writes build NVarChar
 * parameters through Parameters.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_WXSend, the WeChat report push: the send time of each report
    /// (Belrator_WXSend) and the WeChat users that take a report on a system (Belrator_WXRetypeUser)
    /// </summary>
    public class Belrator_WXSend
    {
        public Belrator_WXSend()
        { }

        /// <summary>
        /// A blank where text returns the whole table; any other text is appended after "where" as
        /// written, and a null text throws on Trim.
        /// </summary>
        private static DataTable Select(string sql, string where)
        {
            StringBuilder strSql = new StringBuilder(sql);
            if (where.Trim() != "")
            {
                strSql.Append(" where " + where);
            }
            return util.GetResultBySql(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Takes names and values in turn, so six strings make three parameters; with an odd count
        /// the integer division drops the last name. Every parameter is NVarChar 500.
        /// </summary>
        private static SqlParameter[] Parameters(params string[] nameValues)
        {
            SqlParameter[] parameters = new SqlParameter[nameValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SqlParameter(nameValues[2 * i], SqlDbType.NVarChar, 500);
                parameters[i].Value = nameValues[2 * i + 1];
            }
            return parameters;
        }

        /// <summary>
        /// 报表推送时间
        /// </summary>
        public DataTable getdatatable(string where)
        {
            return Select("select EditionName,RepeaterType,TimesValue from Belrator_WXSend", where);
        }

        /// <summary>
        /// 接收报表的微信用户
        /// </summary>
        public DataTable getretypeuserdatatable(string where)
        {
            return Select("select Sysid,RetypeID,WxUserID,TimesValue,Content,CStatus from Belrator_WXRetypeUser", where);
        }

        /// <summary>
        /// 微信用户接收一种报表: false when it takes it already
        /// </summary>
        public bool saveretypeuserdata(string Sysid, string retypeid, string wxuserid)
        {
            StringBuilder strSql = new StringBuilder();
            // The select supplies values only when no row with the same Sysid, RetypeID and
            // WxUserID exists, so a repeated call adds nothing and returns false.
            strSql.Append("insert into Belrator_WXRetypeUser(Sysid,RetypeID,WxUserID) select @Sysid,@retypeid,@wxuserid ");
            strSql.Append("where not exists (select * from Belrator_WXRetypeUser where Sysid=@Sysid and RetypeID=@retypeid and WxUserID=@wxuserid)");
            return util.FastSql(strSql.ToString(), Parameters("@Sysid", Sysid, "@retypeid", retypeid, "@wxuserid", wxuserid)) > 0;
        }

        /// <summary>
        /// 系统的报表推送: time, content and status of every receiver on Sysid
        /// </summary>
        public bool updateretypeuserdata(string Sysid, string timesvalue, string content, string cstatus)
        {
            // Changes every receiver row of this Sysid at once; returns false when the system has
            // no receivers.
            return util.FastSql("update Belrator_WXRetypeUser set TimesValue=@timesvalue,Content=@content,CStatus=@cstatus where Sysid=@Sysid",
                Parameters("@Sysid", Sysid, "@timesvalue", timesvalue, "@content", content, "@cstatus", cstatus)) > 0;
        }

        /// <summary>
        /// 微信用户不再接收报表
        /// </summary>
        public bool deleteretypeuserdata(string wxuserid)
        {
            // Removes the user from every report on every system.
            return util.FastSql("delete from Belrator_WXRetypeUser where WxUserID=@wxuserid", Parameters("@wxuserid", wxuserid)) > 0;
        }

        /// <summary>
        /// 保存报表的推送时间: a report saved before gets the new time
        /// </summary>
        public bool SaveData(string EditionName, string repeatertype, string timesvalue)
        {
            SqlParameter[] parameters = Parameters("@EditionName", EditionName, "@repeatertype", repeatertype, "@timesvalue", timesvalue);
            // Tries an update first. The insert runs only when no row for this edition and report
            // type changed, and it reuses the same parameter array.
            if (util.FastSql("update Belrator_WXSend set TimesValue=@timesvalue where EditionName=@EditionName and RepeaterType=@repeatertype", parameters) > 0)
            {
                return true;
            }
            return util.FastSql("insert into Belrator_WXSend(EditionName,RepeaterType,TimesValue) values (@EditionName,@repeatertype,@timesvalue)", parameters) > 0;
        }
    }
}
