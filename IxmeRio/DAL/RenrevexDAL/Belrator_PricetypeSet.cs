/*
 * Controls which price types each login may use. The catalogue of types lives in
 * Belrator_PriceType and the per-login grants in Belrator_UserPriceLimit. Parameters builds the
 * three values the grant queries share; queries that need fewer pass "" for the rest.
 * InsertPriceType runs nothing: it returns an insert statement as text, with quotes doubled, to be
 * joined with others and run through ExecSql. DeleInseData deletes and re-inserts in one batch, so
 * through it a login keeps at most one row per price type.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_PricetypeSet, the price types (Belrator_PriceType) a login user may use
    /// (Belrator_UserPriceLimit).
    /// </summary>
    public class Belrator_PricetypeSet
    {
        public Belrator_PricetypeSet()
        { }

        /// <summary>
        /// All three parameters are always built; SQL Server ignores those the statement text does
        /// not name.
        /// </summary>
        private static SqlParameter[] Parameters(string userid, string pricetypeid, string pricetypename)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginId", SqlDbType.NVarChar,50),
                    new SqlParameter("@PriceType", SqlDbType.NVarChar,50),
                    new SqlParameter("@PriceName", SqlDbType.NVarChar,50)};
            parameters[0].Value = userid;
            parameters[1].Value = pricetypeid;
            parameters[2].Value = pricetypename;
            return parameters;
        }

        /// <summary>
        /// 职员可用的价格
        /// </summary>
        public DataTable GetData(string userid)
        {
            return util.GetResultBySql("select LoginId,PriceType,PriceName from Belrator_UserPriceLimit where LoginId=@LoginId order by PriceType", Parameters(userid, "", "")).Tables[0];
        }

        /// <summary>
        /// 可用的价格类型
        /// </summary>
        public DataTable GetDataSale()
        {
            // A NULL Deleted counts as '0', so price types never marked are still offered.
            return util.GetResultBySql("select PriceTypeID,PriceName,EditionName from Belrator_PriceType where isnull(Deleted,'0')='0' order by PriceTypeID").Tables[0];
        }

        /// <summary>
        /// 全部价格类型
        /// </summary>
        public DataTable GetAll()
        {
            return util.GetResultBySql("select PriceTypeID,PriceName,EditionName,Deleted from Belrator_PriceType order by PriceTypeID").Tables[0];
        }

        /// <summary>
        /// 增加职员价格的sql, for ExecSql
        /// </summary>
        public string InsertPriceType(string userid, string pricetypeid, string pricetypename)
        {
            // Each value is embedded in an N'...' literal with single quotes doubled; for example
            // a'b becomes N'a''b'. Every argument must be non-null, because Replace is called on
            // it.
            return string.Format("insert into Belrator_UserPriceLimit(LoginId,PriceType,PriceName) values (N'{0}',N'{1}',N'{2}');",
                userid.Replace("'", "''"), pricetypeid.Replace("'", "''"), pricetypename.Replace("'", "''"));
        }

        /// <summary>
        /// 职员是否有该价格
        /// </summary>
        public bool IfExists(string userid, string pricetypeid)
        {
            // True when at least one grant row exists for this login and price type.
            return util.GetResultBySql("select LoginId from Belrator_UserPriceLimit where LoginId=@LoginId and PriceType=@PriceType", Parameters(userid, pricetypeid, "")).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 删除一行数据
        /// </summary>
        public bool deletepricetype(string userid, string pricetypeid)
        {
            return util.FastSql("delete from Belrator_UserPriceLimit where LoginId=@LoginId and PriceType=@PriceType", Parameters(userid, pricetypeid, "")) > 0;
        }

        /// <summary>
        /// 执行sql
        /// </summary>
        public bool ExecSql(string sqlstr)
        {
            // Runs whatever batch it is given, such as joined InsertPriceType statements, and
            // reports true on a positive result from util.FastSql.
            return util.FastSql(sqlstr) > 0;
        }

        /// <summary>
        /// 职员价格的名称取该版本价格类型的名称
        /// </summary>
        public void UpdatePriceName(string editionname)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@EditionName", SqlDbType.NVarChar,50)};
            parameters[0].Value = editionname;
            // Only grants whose PriceType belongs to the given edition are touched. Each takes its
            // name from that edition's type row, and max() picks one name if several rows match.
            // Grants for other editions keep their names.
            util.FastSql("update Belrator_UserPriceLimit set PriceName=(select max(PriceName) from Belrator_PriceType t where t.PriceTypeID=Belrator_UserPriceLimit.PriceType and t.EditionName=@EditionName) where PriceType in (select PriceTypeID from Belrator_PriceType where EditionName=@EditionName)", parameters);
        }

        public void Deleteddata(string UserId, string pricetypeid)
        {
            // Forwards to deletepricetype and drops its true/false result.
            deletepricetype(UserId, pricetypeid);
        }

        /// <summary>
        /// 重新写入职员的一个价格
        /// </summary>
        public void DeleInseData(string UserId, string pricetypeid, string pricefullname)
        {
            // Delete and insert run as one batch with the same @LoginId and @PriceType, replacing
            // any earlier row for that pair. The result is not checked.
            util.FastSql("delete from Belrator_UserPriceLimit where LoginId=@LoginId and PriceType=@PriceType;insert into Belrator_UserPriceLimit(LoginId,PriceType,PriceName) values (@LoginId,@PriceType,@PriceName)", Parameters(UserId, pricetypeid, pricefullname));
        }
    }
}
