/*
 * Reads customer-card bills and their lines. GetList returns headers within a day range,
 * GetBillList returns the lines of one bill, and GetBillListData returns the lines of all of one
 * customer's bills. Every value is bound through Parameters as NVarChar(50). An empty customer or
 * login filter is written in SQL as "@x='' or column=@x", so one statement serves both the
 * filtered and the unfiltered case.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_CusCard, the customer-card bills the phones write (Belrator_CusCard and
    /// its lines Belrator_CusCard_list). An empty customer or login means every one.
    /// </summary>
    public class Belrator_CusCard
    {
        public Belrator_CusCard()
        { }

        private static SqlParameter[] Parameters(params string[] nameValues)
        {
            SqlParameter[] parameters = new SqlParameter[nameValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SqlParameter(nameValues[2 * i], SqlDbType.NVarChar, 50);
                parameters[i].Value = nameValues[2 * i + 1];
            }
            return parameters;
        }

        /// <summary>
        /// Shared select for the line queries. It ends in "where ", so each caller appends its own
        /// condition and ordering.
        /// </summary>
        private const string Lines = "select l.Num,l.BillNumberID,c.BillCode,c.BillDate,l.PTypeID_,l.PTypeName,l.UnitID_,l.UintName,l.PDAQty,l.PDAPrice,l.PDADiscount,l.PDADistPrice,l.Comment from Belrator_CusCard_list l join Belrator_CusCard c on c.BillNumberID=l.BillNumberID where ";

        /// <summary>
        /// 两天之间(含)的客户卡单据
        /// </summary>
        public DataTable GetList(string editionname, string begindate, string enddate, string btypeid, string loginid)
        {
            // Both ends are inclusive by calendar day, because datediff(day, …) ignores the time:
            // a bill at any hour of enddate still passes. Newest bills come first, with Num
            // breaking ties.
            return util.GetResultBySql("select c.Num,c.BillNumberID,c.BillCode,c.BillDate,c.BillTypeID,c.BTypeID_,b.FullName as BFullName,c.ETypeID_,c.LoginId,c.LoginName,c.sumQty,c.sumTotal,c.State,c.Comment from Belrator_CusCard c left join BType b on b.BTypeID_=c.BTypeID_ "
                + "where datediff(day,@begindate,c.BillDate)>=0 and datediff(day,c.BillDate,@enddate)>=0 and (@btypeid='' or c.BTypeID_=@btypeid) and (@loginid='' or c.LoginId=@loginid) order by c.BillDate desc,c.Num desc",
                Parameters("@begindate", begindate, "@enddate", enddate, "@btypeid", btypeid, "@loginid", loginid)).Tables[0];
        }

        /// <summary>
        /// 单据的明细
        /// </summary>
        public DataTable GetBillList(string billnumberid)
        {
            return util.GetResultBySql(Lines + "l.BillNumberID=@billnumberid order by l.Num", Parameters("@billnumberid", billnumberid)).Tables[0];
        }

        /// <summary>
        /// 客户全部客户卡单据的明细
        /// </summary>
        public DataTable GetBillListData(string editionname, string btypeid, string loginid)
        {
            // Here the customer must match exactly; only the login may be empty to take every
            // login.
            return util.GetResultBySql(Lines + "c.BTypeID_=@btypeid and (@loginid='' or c.LoginId=@loginid) order by c.BillDate,l.Num", Parameters("@btypeid", btypeid, "@loginid", loginid)).Tables[0];
        }
    }
}
