/*
 * Inserts, updates and deletes detail rows of promotion rules in Belrator_PromoRule_list, one row
 * per gift. Columns names the 15 stored columns, and both the insert text and the parameter names
 * are derived from it. Parameters pairs each name with a model value by position. Updates locate a
 * row by bill and gift, while deletes use the row number Nub that the insert returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_PromoRule_list 促销规则明细 (一行一个赠品)
    /// </summary>
    public class Belrator_PromoRule_list
    {
        /// <summary>
        /// The order must match the values array in Parameters; BillNumberID has to stay first
        /// because it alone is typed as Int.
        /// </summary>
        private const string Columns = "BillNumberID,PromoPrice,BuyCoditionQty,Giftid,GiftUsercode,GiftFullname,GiftQty,Unitid,Unitname,Commet,obligate2,obligate3,obligate4,obligate5,obligate6";

        public Belrator_PromoRule_list()
        { }

        private static SqlParameter[] Parameters(Model.Belrator_PromoRule_list model)
        {
            // Each parameter is named "@" plus its column. BillNumberID is Int and the rest are
            // NVarChar with no set size. The model's string values are converted when the command
            // runs.
            string[] names = Columns.Split(',');
            string[] values = { model.BillNumberID, model.PromoPrice, model.BuyCoditionQty, model.Giftid, model.GiftUsercode, model.GiftFullname, model.GiftQty,
                    model.Unitid, model.Unitname, model.Commet, model.obligate2, model.obligate3, model.obligate4, model.obligate5, model.obligate6 };
            SqlParameter[] parameters = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                parameters[i] = new SqlParameter("@" + names[i], i == 0 ? SqlDbType.Int : SqlDbType.NVarChar);
                parameters[i].Value = values[i];
            }
            return parameters;
        }

        /// <summary>
        /// 增加一行, 返回行号Nub
        /// </summary>
        public int Add_Belrator_PromoRule_list(Model.Belrator_PromoRule_list model)
        {
            StringBuilder strSql = new StringBuilder();
            // Replace(",", ",@") turns the column list into the parameter list; for example, "A,B"
            // becomes "@A,@B" after the leading "@".
            strSql.Append("insert into Belrator_PromoRule_list(" + Columns + ") values (@" + Columns.Replace(",", ",@") + ");");
            // @@IDENTITY gives the last identity value created in the session, which is returned
            // here as the new row's Nub.
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(util.GetResultBySql(strSql.ToString(), Parameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 删除一行
        /// </summary>
        public bool Delete(string Nub)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Nub", SqlDbType.Int,4)};
            // The string Nub goes into an Int parameter and is converted when the command runs, so
            // text that is not a number fails at execution.
            parameters[0].Value = Nub;
            return util.FastSql("delete from Belrator_PromoRule_list where Nub=@Nub", parameters) > 0;
        }

        /// <summary>
        /// 修改单据里这个赠品的一行, 返回修改的行数
        /// </summary>
        public int update_Belrator_PromoRule_list(Model.Belrator_PromoRule_list model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_PromoRule_list set PromoPrice=@PromoPrice,BuyCoditionQty=@BuyCoditionQty,GiftUsercode=@GiftUsercode,");
            strSql.Append("GiftFullname=@GiftFullname,GiftQty=@GiftQty,Unitid=@Unitid,Unitname=@Unitname,Commet=@Commet,obligate2=@obligate2,");
            strSql.Append("obligate3=@obligate3,obligate4=@obligate4,obligate5=@obligate5,obligate6=@obligate6,xiwamaxtime=getdate() ");
            // Rows are matched on BillNumberID and Giftid, not Nub, so every row for that gift in
            // that bill is changed. xiwamaxtime is set to the server's clock, and the count from
            // FastSql is returned as is.
            strSql.Append("where BillNumberID=@BillNumberID and Giftid=@Giftid");
            return util.FastSql(strSql.ToString(), Parameters(model));
        }
    }
}
