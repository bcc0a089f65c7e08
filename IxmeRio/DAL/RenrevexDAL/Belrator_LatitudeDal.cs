/*
 * Stores and updates a customer's longitude and latitude in Belrator_Latitude, keyed by Btypeid.
 * Parameters and lookups go through the static Parameter and Query helpers of
 * WlgjDAL.Belrator_Customer, and writes go through util.FastSql.
 */
using System.Data.SqlClient;
using KCUtil;
using Customer = WlgjDAL.Belrator_Customer;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_LatitudeDal, the customers' coordinates (Belrator_Latitude)
    /// </summary>
    public class Belrator_LatitudeDal
    {
        public Belrator_LatitudeDal()
        { }

        /// <summary>
        /// One array serves both statements because each names all three parameters.
        /// </summary>
        private static SqlParameter[] Parameters(string btypeid, string Longitude, string Latitude)
        {
            return new[] { Customer.Parameter("@Btypeid", btypeid), Customer.Parameter("@Longitude", Longitude), Customer.Parameter("@Latitude", Latitude) };
        }

        /// <summary>
        /// 保存坐标
        /// </summary>
        public bool savedata(string btypeid, string Longitude, string Latitude)
        {
            // Inserts without checking for an existing row; isbtype can be used first to decide
            // between this and updata.
            return util.FastSql("insert into Belrator_Latitude(Btypeid,Longitude,Latitude) values (@Btypeid,@Longitude,@Latitude)", Parameters(btypeid, Longitude, Latitude)) > 0;
        }

        /// <summary>
        /// 修改坐标
        /// </summary>
        public bool updata(string btypeid, string Longitude, string Latitude)
        {
            // Gives false when no row has this Btypeid yet; savedata is the call that adds one.
            return util.FastSql("update Belrator_Latitude set Longitude=@Longitude,Latitude=@Latitude where Btypeid=@Btypeid", Parameters(btypeid, Longitude, Latitude)) > 0;
        }

        /// <summary>
        /// 有条件选中的坐标
        /// </summary>
        public bool isbtype(string where)
        {
            // where is the whole condition text and cannot be blank, since the SQL already ends in
            // where.
            return Customer.Query("select Btypeid from Belrator_Latitude where " + where).Rows.Count > 0;
        }
    }
}
