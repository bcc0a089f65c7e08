/*
 * Reads customer price agreements from Belrator_PtypeAgreement, adding the customer name from
 * BType and the product code and name from PType. Fields holds the shared select and joins. Table
 * binds the four parameters and runs one query. Every public method sends all four parameters,
 * passing null for those its where clause does not use.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_PtypeAgreement, a customer's agreed price of a product for a period
    /// </summary>
    public class Belrator_PtypeAgreement
    {
        /// <summary>
        /// Left joins keep an agreement even when its customer or product row is missing; the
        /// joined names are then NULL.
        /// </summary>
        private const string Fields = "select a.Num,a.BTypeID_,b.FullName as BTypeName,a.PTypeID_,p.UserCode,p.FullName as PTypeName,a.Price,a.BeginDate,a.EndDate "
            + "from Belrator_PtypeAgreement a left join BType b on b.BTypeID_=a.BTypeID_ left join PType p on p.PTypeID_=a.PTypeID_ ";

        public Belrator_PtypeAgreement()
        { }

        private static DataTable Table(string sql, string btypeid, string ptypeid, string begin, string enddate)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@PTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@BeginDate", SqlDbType.NVarChar,30),
                    new SqlParameter("@EndDate", SqlDbType.NVarChar,30)};
            parameters[0].Value = btypeid;
            parameters[1].Value = ptypeid;
            parameters[2].Value = begin;
            parameters[3].Value = enddate;
            return util.GetResultBySql(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 客户对该商品的协议中与begin到enddate重叠的
        /// </summary>
        public DataTable IfExistPtypeHttp(string btypeid, string ptypeid, string begin, string enddate)
        {
            // Two periods overlap when the agreement starts no later than the requested end and
            // ends no earlier than the requested start, both bounds inclusive. For example, an
            // agreement from day 1 to day 10 overlaps a request for day 10 to day 20. The bound
            // strings are converted with convert(datetime).
            return Table(Fields + "where a.BTypeID_=@BTypeID_ and a.PTypeID_=@PTypeID_ and a.BeginDate<=convert(datetime,@EndDate) and a.EndDate>=convert(datetime,@BeginDate) order by a.BeginDate",
                btypeid, ptypeid, begin, enddate);
        }

        /// <summary>
        /// 同上, for the product and the products under it
        /// </summary>
        public DataTable IfExistMorePtypeHttp(string btypeid, string ptypeid, string begin, string enddate)
        {
            // Same overlap rule, also matching products whose parent ParID_ is the given id,
            // ordered by product and then start date.
            return Table(Fields + "where a.BTypeID_=@BTypeID_ and (a.PTypeID_=@PTypeID_ or p.ParID_=@PTypeID_) and a.BeginDate<=convert(datetime,@EndDate) and a.EndDate>=convert(datetime,@BeginDate) order by a.PTypeID_,a.BeginDate",
                btypeid, ptypeid, begin, enddate);
        }

        /// <summary>
        /// 商品的全部协议
        /// </summary>
        public DataTable GetData(string ptypeid)
        {
            // Only @PTypeID_ is used; the customer and date parameters are sent as null.
            return Table(Fields + "where a.PTypeID_=@PTypeID_ order by a.BTypeID_,a.BeginDate", null, ptypeid, null, null);
        }

        /// <summary>
        /// 根据类别号查数据
        /// </summary>
        public DataTable GetDataByid(string editionname, string ptypeid)
        {
            // Matches only products whose parent is ptypeid; agreements on ptypeid itself are not
            // included.
            return Table(Fields + "where p.ParID_=@PTypeID_ order by a.PTypeID_,a.BTypeID_,a.BeginDate", null, ptypeid, null, null);
        }
    }
}
