/*
 * Reads one bill header from BillIndex in the database DbName, with the names of its type,
 * partner, employee, department, both warehouses and store added by left joins. A missing name
 * therefore comes back as null and does not drop the bill. The query is parameterised, and the
 * DataSet from ManyDbUtil.GetResultBySql is returned as it is.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetBusinessBillReport (业务单据表头)
    /// </summary>
    public class GetBusinessBillReport
    {
        public GetBusinessBillReport()
        { }

        /// <summary>
        /// 单据表头: the bill BillNumberID (of type BillTypeID when given), its names looked up
        /// </summary>
        public DataSet GetList(string EditionName, string sortid, string IsBusiness, string BillTypeID, string BillNumberID, string DbName)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillTypeID", SqlDbType.NVarChar,50)};
            parameters[0].Value = BillNumberID;
            // A null type becomes '', which the where clause reads as "any type", so the bill is
            // then found by its Vchcode alone.
            parameters[1].Value = BillTypeID ?? "";
            StringBuilder strSql = new StringBuilder();
            // Style 120 cut to ten characters turns Date_ into yyyy-mm-dd text without the time.
            strSql.Append("select b.Vchcode as BillID,b.Number as BillCode,convert(varchar(10),b.Date_,120) as BillDate,t.VchName as BillType,b.Qty as SumQty,b.Total as SumTotal,b.Summary as Commnet,");
            strSql.Append("b.BTypeID_,c.FullName as BTypeName,b.ETypeID_,e.FullName as ETypeName,b.DTypeID_,d.FullName as DTypeName,b.KTypeID_,k.FullName as KTypeName,");
            strSql.Append("b.KTypeID2_,k2.FullName as KTypeName2,b.STypeID_ as STypeID,s.FullName as STypeName,b.BillImage");
            strSql.Append(" from BillIndex b left join VchTypes t on t.VchType=b.VchType left join BType c on c.BTypeID_=b.BTypeID_ left join EType e on e.ETypeID_=b.ETypeID_");
            strSql.Append(" left join DType d on d.DTypeID_=b.DTypeID_ left join KType k on k.KTypeID_=b.KTypeID_ left join KType k2 on k2.KTypeID_=b.KTypeID2_ left join SType s on s.STypeID_=b.STypeID_");
            strSql.Append(" where b.Vchcode=@BillNumberID and (@BillTypeID='' or b.VchType=@BillTypeID)");
            return ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters);
        }
    }
}
