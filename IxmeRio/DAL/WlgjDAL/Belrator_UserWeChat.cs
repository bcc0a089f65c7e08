/*
 * Stores the binding of a WeChat user id to a login in Belrator_UserWeChat, and every write finds
 * its row by WeChatID. savedata inserts a binding only when no row for that WeChatID exists;
 * updata and deletedata change or remove the rows with that WeChatID. getdatatable lists rows
 * under a condition the caller supplies, and getbelrator_user lists the logins of an employee. The
 * insert and the update share the parameter list built by Parameters.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_UserWeChat, one WeChat user bound to a login
    /// </summary>
    public class Belrator_UserWeChat
    {
        public Belrator_UserWeChat()
        { }

        /// <summary>
        /// Builds the six parameters whose names match the placeholders of savedata and updata.
        /// SqlClient cuts a value longer than its NVarChar size to that size. A null argument
        /// leaves the parameter without a value, and SqlClient then reports the parameter as not
        /// supplied, so callers pass "" for an empty field.
        /// </summary>
        private static SqlParameter[] Parameters(string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@SysID", SqlDbType.NVarChar,50),
                    new SqlParameter("@WeChatID", SqlDbType.NVarChar,100),
                    new SqlParameter("@LoginID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Mobile", SqlDbType.NVarChar,50),
                    new SqlParameter("@Person", SqlDbType.NVarChar,50),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200)};
            parameters[0].Value = SysID;
            parameters[1].Value = WeChatID;
            parameters[2].Value = LoginID;
            parameters[3].Value = Mobile;
            parameters[4].Value = Person;
            parameters[5].Value = Comment;
            return parameters;
        }

        /// <summary>
        /// 绑定微信用户: false when the WeChat user is bound already
        /// </summary>
        public bool savedata(string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_UserWeChat(SysID,WeChatID,LoginID,Mobile,Person,State,Comment,Cfilldt) ");
            // State is always '1' and Cfilldt the server's current time on a new binding; neither
            // comes from the caller.
            strSql.Append("select @SysID,@WeChatID,@LoginID,@Mobile,@Person,'1',@Comment,getdate() ");
            // When the WeChatID is already bound, the select yields no row and nothing is
            // inserted, so the count is 0 and savedata returns false.
            strSql.Append("where not exists (select * from Belrator_UserWeChat where WeChatID=@WeChatID)");
            return util.FastSql(strSql.ToString(), Parameters(SysID, WeChatID, LoginID, Mobile, Person, Comment)) > 0;
        }

        /// <summary>
        /// 修改微信用户的绑定
        /// </summary>
        public bool updata(string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            // State and Cfilldt are left unchanged. The result is false when no row has that
            // WeChatID, so updata does not create a binding.
            return util.FastSql("update Belrator_UserWeChat set SysID=@SysID,LoginID=@LoginID,Mobile=@Mobile,Person=@Person,Comment=@Comment where WeChatID=@WeChatID",
                Parameters(SysID, WeChatID, LoginID, Mobile, Person, Comment)) > 0;
        }

        /// <summary>
        /// 获得数据表数据
        /// </summary>
        public DataTable getdatatable(string where)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SysID,WeChatID,LoginID,Mobile,Person,State,Comment,Cfilldt from Belrator_UserWeChat ");
            // A blank or whitespace condition returns every binding. Any other text follows "
            // where " as written, so it must be a complete condition without the keyword. A null
            // condition throws at Trim.
            if (where.Trim() != "")
            {
                strSql.Append(" where " + where);
            }
            return util.GetResultBySql(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 解除微信用户的绑定
        /// </summary>
        public bool deletedata(string wxuserid)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@wxuserid", SqlDbType.NVarChar,100)};
            parameters[0].Value = wxuserid;
            // Removes every row with that WeChatID; the result is false when nothing was bound.
            return util.FastSql("delete from Belrator_UserWeChat where WeChatID=@wxuserid", parameters) > 0;
        }

        /// <summary>
        /// 职员的登录用户
        /// </summary>
        public DataTable getbelrator_user(string etypeid)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@etypeid", SqlDbType.NVarChar,50)};
            parameters[0].Value = etypeid;
            // Gives all logins of the employee, ordered by LoginId, and an empty table when there
            // are none.
            return util.GetResultBySql("select LoginId,LoginName,ETypeID_,EFullName from Belrator_User where ETypeID_=@etypeid order by LoginId", parameters).Tables[0];
        }
    }
}
