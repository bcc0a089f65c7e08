using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_PtypeCollection 增值购物车, one row a product and login. The accounting
    /// database has one schema for every edition, so EditionName chooses nothing here.
    /// </summary>
    public class PtypeCollection
    {
        public PtypeCollection()
        { }

        /// <summary>
        /// 购物车里的商品, with their code, name, model and unit
        /// </summary>
        public DataTable GetPtypeCollection(string DbName, string EditionName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from (select c.Nub,c.LoginId,c.Ptypeid_,c.Createdate,c.PtypeType,p.UserCode,p.FullName,p.Standard,p.Type,p.Unit1 ");
            strSql.Append("from Belrator_PtypeCollection c left join PType p on p.PTypeID_=c.Ptypeid_) T");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by Nub");
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 加入购物车: false when the login has the product already; Createdate now when none is given
        /// </summary>
        public bool AddBelrator_PtypeCollection(string DbName, string EditionName, Model.Belrator_PtypeCollectionEntity model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginId", SqlDbType.NVarChar,50),
                    new SqlParameter("@Ptypeid_", SqlDbType.NVarChar,50),
                    new SqlParameter("@Createdate", SqlDbType.DateTime),
                    new SqlParameter("@PtypeType", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.LoginId;
            parameters[1].Value = model.Ptypeid_;
            parameters[2].Value = string.IsNullOrEmpty(model.Createdate) ? (object)DBNull.Value : DateTime.Parse(model.Createdate);
            parameters[3].Value = model.PtypeType;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_PtypeCollection(LoginId,Ptypeid_,Createdate,PtypeType) ");
            strSql.Append("select @LoginId,@Ptypeid_,isnull(@Createdate,getdate()),@PtypeType ");
            strSql.Append("where not exists (select 1 from Belrator_PtypeCollection where LoginId=@LoginId and Ptypeid_=@Ptypeid_)");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 清空增值购物车: false when it was empty
        /// </summary>
        public bool DeleteBelrator_PtypeCollection(string DbName, string EditionName, string loginid)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginId", SqlDbType.NVarChar,50)};
            parameters[0].Value = loginid;
            return ManyDbUtil.FastSql(DbName, "delete from Belrator_PtypeCollection where LoginId=@LoginId", parameters) > 0;
        }
    }
}
