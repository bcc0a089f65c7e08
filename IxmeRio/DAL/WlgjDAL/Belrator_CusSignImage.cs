/*
 * Returns one period's sign-in records at customers from Belrator_Signing, with up to three photo
 * columns. Records without a customer are skipped, and ifs can limit the result to records that
 * have a photo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 客户签到照片: the photos of the sign-in records at customers (Belrator_Signing)
    /// </summary>
    public class Belrator_CusSignImage
    {
        public Belrator_CusSignImage()
        { }

        /// <summary>
        /// 一段时间的签到照片; btypeid "" for every customer, ifs "1" for the records with a photo only
        /// </summary>
        public DataTable GetData(string editionname, string starttime, string endtime, string btypeid, string ifs)
        {
            string sql = "select Nub,EmployeeID,EmployeeName,BtypeId,BTypeName,Time,Address,Image1,Image2,Image3 from Belrator_Signing "
                + "where isnull(BtypeId,'')<>'' and (@BtypeId='' or BtypeId=@BtypeId) and Time>=@Begin and Time<@End "
                + "and (@ifs<>'1' or isnull(Image1,'')+isnull(Image2,'')+isnull(Image3,'')<>'') order by Time";
            // With ifs "1", a row needs at least one non-empty image column, since the three are
            // concatenated with nulls read as ""; any other ifs value turns the test off.
            SqlParameter[] parameters = {
                    new SqlParameter("@BtypeId", SqlDbType.NVarChar,50),
                    new SqlParameter("@ifs", SqlDbType.NVarChar,1),
                    new SqlParameter("@Begin", SqlDbType.DateTime),
                    new SqlParameter("@End", SqlDbType.DateTime)};
            // A null argument becomes "", which the SQL reads as every customer or as no photo
            // filter.
            parameters[0].Value = btypeid ?? "";
            parameters[1].Value = ifs ?? "";
            parameters[2].Value = DateTime.Parse(starttime).Date;
            // Only the dates are kept. The range runs from midnight of starttime up to, but not
            // including, midnight after endtime, so the whole end day counts. A string
            // DateTime.Parse cannot read throws before the query runs.
            parameters[3].Value = DateTime.Parse(endtime).Date.AddDays(1);
            return util.GetResultBySql(sql, parameters).Tables[0];
        }
    }
}
