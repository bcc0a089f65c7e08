/*
 * Totals the quantities on customers' stock bills for each customer and product over a date range,
 * and flags each total against that customer's alarm limits. One query joins the bill headers,
 * bill lines, customer and product names, and alarm settings. It groups the result, and GetList
 * returns the first table that util.GetResultBySql produces.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_StockQuantity, customers' stock from their stock bills (belrator_cusstock)
    /// </summary>
    public class Belrator_StockQuantity
    {
        public Belrator_StockQuantity()
        { }

        /// <summary>
        /// 客户每个商品的库存数量 between the dates (an empty cusid or empid takes all), with its alarm
        /// setting; Alarm is 1 when the quantity is below MinQty or above MaxQty
        /// </summary>
        public DataTable GetList(string editioname, string StartTime, string EndTime, string cusid, string empid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select h.BTypeID_,b.FullName as BTypeName,l.PTypeID_,p.UserCode,p.FullName as PTypeName,sum(l.PDAQty) as Qty,a.MinQty,a.MaxQty,");
            // When no alarm line matches, MinQty and MaxQty are null, so both comparisons are
            // unknown and Alarm is 0. For example, Qty 3 with MinQty 5 gives 1, and Qty 7 within
            // 5..10 gives 0.
            strSql.Append("case when sum(l.PDAQty)<a.MinQty or sum(l.PDAQty)>a.MaxQty then 1 else 0 end as Alarm ");
            strSql.Append("from belrator_cusstock h inner join belrator_cusstock_list l on l.BillNumberID=h.BillNumberID ");
            strSql.Append("left join BType b on b.BTypeID_=h.BTypeID_ left join PType p on p.PTypeID_=l.PTypeID_ ");
            strSql.Append("left join Belrator_ALarmSeting s on s.BTypeID_=h.BTypeID_ ");
            strSql.Append("left join Belrator_ALarmSeting_list a on a.BillNumberID=s.BillNumberID and a.PTypeID_=l.PTypeID_ ");
            // The EndTime day counts whole: a bill at any hour of that day is earlier than
            // midnight of the following day, so it is included.
            strSql.Append("where h.BillDate>=convert(datetime,@StartTime) and h.BillDate<dateadd(day,1,convert(datetime,@EndTime)) ");
            // A null or empty cusid or empid drops that filter through isnull(...,'')='', so
            // either one can be left out on its own.
            strSql.Append("and (isnull(@cusid,'')='' or h.BTypeID_=@cusid) and (isnull(@empid,'')='' or h.ETypeID_=@empid) ");
            // MinQty and MaxQty are in the grouping, so if a customer's settings give one product
            // two different limit pairs, that product comes back once for each pair.
            strSql.Append("group by h.BTypeID_,b.FullName,l.PTypeID_,p.UserCode,p.FullName,a.MinQty,a.MaxQty order by h.BTypeID_,l.PTypeID_");
            SqlParameter[] parameters = {
                    new SqlParameter("@StartTime", SqlDbType.NVarChar,30),
                    new SqlParameter("@EndTime", SqlDbType.NVarChar,30),
                    new SqlParameter("@cusid", SqlDbType.NVarChar,50),
                    new SqlParameter("@empid", SqlDbType.NVarChar,50)};
            parameters[0].Value = StartTime;
            parameters[1].Value = EndTime;
            parameters[2].Value = cusid;
            parameters[3].Value = empid;
            return util.GetResultBySql(strSql.ToString(), parameters).Tables[0];
        }
    }
}
