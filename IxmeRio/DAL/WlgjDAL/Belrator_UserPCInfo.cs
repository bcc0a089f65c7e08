/*
 * Stores the registration record in Belrator_UserPCInfo: company, industry, area, contact, mobile,
 * PC address and port, a comment and a service URL, keyed by SysID. Insert and update share one
 * parameter builder, so both bind the same ten named parameters with the same types and sizes.
 * Update matches on SysID and overwrites the other nine columns. Reads return the whole record,
 * optionally filtered, or just the code number with SysID.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_UserPCInfo
    /// </summary>
    public class Belrator_UserPCInfo
    {
        public Belrator_UserPCInfo()
        { }

        private static SqlParameter[] Parameters(string SysID, string Compary, string Industry, string Area, string Person, string Mobile, string PCUrl, string PCPort, string Comment, string WXSerUrl)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@SysID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Compary", SqlDbType.NVarChar,100),
                    new SqlParameter("@Industry", SqlDbType.NVarChar,50),
                    new SqlParameter("@Area", SqlDbType.NVarChar,50),
                    new SqlParameter("@Person", SqlDbType.NVarChar,50),
                    new SqlParameter("@Mobile", SqlDbType.NVarChar,50),
                    new SqlParameter("@PCUrl", SqlDbType.NVarChar,200),
                    new SqlParameter("@PCPort", SqlDbType.NVarChar,20),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@WXSerUrl", SqlDbType.NVarChar,200)};
            parameters[0].Value = SysID;
            parameters[1].Value = Compary;
            parameters[2].Value = Industry;
            parameters[3].Value = Area;
            parameters[4].Value = Person;
            parameters[5].Value = Mobile;
            parameters[6].Value = PCUrl;
            parameters[7].Value = PCPort;
            parameters[8].Value = Comment;
            parameters[9].Value = WXSerUrl;
            return parameters;
        }

        /// <summary>
        /// 注册信息保存
        /// </summary>
        public bool savedata(string SysID, string Compary, string Industry, string Area, string Person, string Mobile, string PCUrl, string PCPort, string Comment, string WXSerUrl)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_UserPCInfo(SysID,Compary,Industry,Area,Person,Mobile,PCUrl,PCPort,Comment,WXSerUrl) ");
            strSql.Append("values (@SysID,@Compary,@Industry,@Area,@Person,@Mobile,@PCUrl,@PCPort,@Comment,@WXSerUrl)");
            // No existence check precedes the insert; updata is the call that changes a record
            // already saved under a SysID.
            return util.FastSql(strSql.ToString(), Parameters(SysID, Compary, Industry, Area, Person, Mobile, PCUrl, PCPort, Comment, WXSerUrl)) > 0;
        }

        /// <summary>
        /// 注册信息修改保存
        /// </summary>
        public bool updata(string SysID, string Compary, string Industry, string Area, string Person, string Mobile, string PCUrl, string PCPort, string Comment, string WXSerUrl)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_UserPCInfo set Compary=@Compary,Industry=@Industry,Area=@Area,Person=@Person,Mobile=@Mobile,");
            strSql.Append("PCUrl=@PCUrl,PCPort=@PCPort,Comment=@Comment,WXSerUrl=@WXSerUrl where SysID=@SysID");
            // Returns false when no row has this SysID, since nothing is updated.
            return util.FastSql(strSql.ToString(), Parameters(SysID, Compary, Industry, Area, Person, Mobile, PCUrl, PCPort, Comment, WXSerUrl)) > 0;
        }

        /// <summary>
        /// 获得数据表数据
        /// </summary>
        public DataTable getdatatable(string where)
        {
            StringBuilder strSql = new StringBuilder();
            // Codenumber and Version are read here but never written by this class.
            strSql.Append("select Codenumber,SysID,Compary,Industry,Area,Person,Mobile,PCUrl,PCPort,Comment,WXSerUrl,Version from Belrator_UserPCInfo ");
            // where is the raw text after WHERE, e.g. "SysID='X'". A blank or all-space value
            // returns the whole table; a null value throws on Trim.
            if (where.Trim() != "")
            {
                strSql.Append(" where " + where);
            }
            return util.GetResultBySql(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 注册的编码和机器码
        /// </summary>
        public DataTable GetRegisterID()
        {
            return util.GetResultBySql("select Codenumber,SysID from Belrator_UserPCInfo").Tables[0];
        }
    }
}
