/*
 * Stores and reads a customer's stock alarm setting as one header row in Belrator_ALarmSeting
 * (BillNumberID, BTypeID_) and one Belrator_ALarmSeting_list row per product with its unit, MaxQty
 * and MinQty. A caller writes the header with InsertBillindex and then each line with
 * InsertBillindexlist under the same BillNumberID. GetData reads both levels back joined, and
 * deleted removes both levels. Writes go through util.FastSql, whose affected-row count becomes
 * the bool; reads take the first table of util.GetResultBySql.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_ALarmSeting, a customer's stock alarm bill (header) and its lines, the
    /// least and most stock of each product (Belrator_ALarmSeting_list)
    /// </summary>
    public class Belrator_ALarmSeting
    {
        public Belrator_ALarmSeting()
        { }

        private static SqlParameter[] BtypeParameter(string btypeid)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BTypeID_", SqlDbType.NVarChar,50)};
            parameters[0].Value = btypeid;
            return parameters;
        }

        public bool InsertBillindex(string billnumberid, string cusid)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@BTypeID_", SqlDbType.NVarChar,50)};
            parameters[0].Value = billnumberid;
            parameters[1].Value = cusid;
            // True when the insert reports at least one affected row.
            return util.FastSql("insert into Belrator_ALarmSeting(BillNumberID,BTypeID_) values (@BillNumberID,@BTypeID_)", parameters) > 0;
        }

        public bool InsertBillindexlist(string billnumberid, string ptypeid, string unitid, string unitname, string max, string min)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_ALarmSeting_list(BillNumberID,PTypeID_,UnitID_,UnitName,MaxQty,MinQty) ");
            strSql.Append("values (@BillNumberID,@PTypeID_,@UnitID_,@UnitName,@MaxQty,@MinQty)");
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@PTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@UnitID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@UnitName", SqlDbType.NVarChar,50),
                    new SqlParameter("@MaxQty", SqlDbType.NVarChar,30),
                    new SqlParameter("@MinQty", SqlDbType.NVarChar,30)};
            parameters[0].Value = billnumberid;
            parameters[1].Value = ptypeid;
            parameters[2].Value = unitid;
            parameters[3].Value = unitname;
            // MaxQty and MinQty are sent as strings (NVarChar 30), not as numbers.
            parameters[4].Value = max;
            parameters[5].Value = min;
            return util.FastSql(strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 读取报警设置信息
        /// </summary>
        public DataTable GetData(string editionname, string btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join drops headers that have no lines. The left join to PType keeps lines
            // whose product is missing, with null UserCode and FullName. Lines come back in the
            // order they were stored (l.Num).
            strSql.Append("select s.BillNumberID,s.BTypeID_,l.PTypeID_,p.UserCode,p.FullName,l.UnitID_,l.UnitName,l.MaxQty,l.MinQty ");
            strSql.Append("from Belrator_ALarmSeting s inner join Belrator_ALarmSeting_list l on l.BillNumberID=s.BillNumberID ");
            strSql.Append("left join PType p on p.PTypeID_=l.PTypeID_ where s.BTypeID_=@BTypeID_ order by l.Num");
            return util.GetResultBySql(strSql.ToString(), BtypeParameter(btypeid)).Tables[0];
        }

        /// <summary>
        /// 客户是否已有报警设置
        /// </summary>
        public bool ifexistData(string btypeid)
        {
            // GetBillnumberid returns "" when no header exists, so comparing with "" is the
            // existence test.
            return GetBillnumberid(btypeid) != "";
        }

        /// <summary>
        /// 删除客户的报警设置
        /// </summary>
        public bool deleted(string btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Lines are deleted first because the subquery needs the headers to find their
            // BillNumberIDs; deleting the headers first would leave the lines in place. Both
            // statements run as one batch with the same parameter.
            strSql.Append("delete from Belrator_ALarmSeting_list where BillNumberID in (select BillNumberID from Belrator_ALarmSeting where BTypeID_=@BTypeID_) ");
            strSql.Append("delete from Belrator_ALarmSeting where BTypeID_=@BTypeID_");
            // False means the batch reported no affected rows, as when the customer has no
            // setting.
            return util.FastSql(strSql.ToString(), BtypeParameter(btypeid)) > 0;
        }

        /// <summary>
        /// 客户报警设置的单号, "" when there is none
        /// </summary>
        public string GetBillnumberid(string btypeid)
        {
            // When a customer has several headers, the one with the lowest Num is returned.
            DataTable dt = util.GetResultBySql("select top 1 BillNumberID from Belrator_ALarmSeting where BTypeID_=@BTypeID_ order by Num", BtypeParameter(btypeid)).Tables[0];
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }
    }
}
