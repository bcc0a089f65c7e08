/*
 * Builds the employee sales statistic. One parameterised query reads the lines of posted sales
 * bills from DbName, and the lines are copied into a DataTable. Through util.FastSql a work table
 * with a per-call name is then created and filled row by row, and a second table is created from
 * it holding the lines grouped per employee and store. The returned DataSet holds the copied lines
 * and a DataTable that only carries the second table's name. The grouped rows themselves are
 * written by SQL into the database table of that name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetEmployeeSale (业务员销售统计)
    /// </summary>
    public class GetEmployeeSale
    {
        public GetEmployeeSale()
        { }

        /// <summary>
        /// 业务员销售统计: the lines of DbName's posted sales bills (单据类型 4) in the filters (ID
        /// filters match their subtree). Leaves two work tables in the configured database, where
        /// the report reads them, named in the result's TableNames: [0] the lines found, [1] their
        /// totals per employee and store (STypeName, Qty, Total, ETypeCode, ETypeName, ETypeID).
        /// </summary>
        public DataSet GetList(string EditionName, string SortID, string STypeID_, string BeginDate, string EndDate, string PTypeID_, string ETypeID, string BTypeID_, string KTypeID_,
                               string CountNub, string UserId, int j, string PNum, string BNum, string KNum, string ENum, string DbName)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BeginDate", SqlDbType.NVarChar,30),
                    new SqlParameter("@EndDate", SqlDbType.NVarChar,30),
                    new SqlParameter("@STypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@PTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@ETypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@BTypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@KTypeID_", SqlDbType.NVarChar,50)};
            parameters[0].Value = BeginDate;
            parameters[1].Value = EndDate;
            // Each null filter becomes '', and like ''+'%' matches any value, so an empty filter
            // takes all. A value such as '00001' also takes '0000100002' and everything else that
            // begins with it.
            parameters[2].Value = STypeID_ ?? "";
            parameters[3].Value = PTypeID_ ?? "";
            parameters[4].Value = ETypeID ?? "";
            parameters[5].Value = BTypeID_ ?? "";
            parameters[6].Value = KTypeID_ ?? "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.Vchcode,isnull(b.ETypeID_,'') as ETypeID,isnull(e.UserCode,'') as ETypeCode,e.FullName as ETypeName,isnull(s.FullName,'') as STypeName,d.PTypeID_,d.Qty,d.Total");
            strSql.Append(" from BillIndex b inner join BillDetail d on d.Vchcode=b.Vchcode left join EType e on e.ETypeID_=b.ETypeID_ left join SType s on s.STypeID_=b.STypeID_");
            strSql.Append(" where b.VchType=4 and b.Draft=0 and b.Date_>=convert(datetime,@BeginDate,120) and b.Date_<dateadd(day,1,convert(datetime,@EndDate,120))");
            strSql.Append(" and isnull(b.STypeID_,'') like @STypeID_+'%' and isnull(d.PTypeID_,'') like @PTypeID_+'%' and isnull(b.ETypeID_,'') like @ETypeID_+'%'");
            // A line's own warehouse is used first; the bill's warehouse counts only when the line
            // has none.
            strSql.Append(" and isnull(b.BTypeID_,'') like @BTypeID_+'%' and isnull(isnull(d.KTypeID_,b.KTypeID_),'') like @KTypeID_+'%'");
            // Copy detaches the rows from the DataSet the query returned, so the table can be
            // renamed and added to the new DataSet below; a DataTable can belong to only one
            // DataSet.
            DataTable lines = ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), parameters).Tables[0].Copy();

            // The N format gives 32 hex digits without dashes, which keeps both table names valid
            // identifiers and different on every call.
            string key = Guid.NewGuid().ToString("N");
            lines.TableName = "ESL" + key;
            DataTable sums = new DataTable("ESE" + key);
            util.FastSql("create table " + lines.TableName + "(Vchcode int,ETypeID nvarchar(50),ETypeCode nvarchar(50),ETypeName nvarchar(100),STypeName nvarchar(100),PTypeID_ nvarchar(50),Qty decimal(18,4),Total decimal(18,4))");
            foreach (DataRow row in lines.Rows)
            {
                // There is one parameter per column, @p0 to @p7, and the insert text names eight,
                // matching the eight selected columns. A column added to the select needs a
                // placeholder here and a column in the work table as well.
                SqlParameter[] values = new SqlParameter[lines.Columns.Count];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = new SqlParameter("@p" + i, row[i]);
                }
                util.FastSql("insert into " + lines.TableName + " values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)", values);
            }
            util.FastSql("create table " + sums.TableName + "(STypeName nvarchar(100),Qty decimal(18,4),Total decimal(18,4),ETypeCode nvarchar(50),ETypeName nvarchar(100),ETypeID nvarchar(50))");
            // Grouping keeps one row per employee and store name. Lines without an employee fall
            // under the empty ETypeID and ETypeCode that isnull produced in the first query.
            util.FastSql("insert into " + sums.TableName + "(STypeName,Qty,Total,ETypeCode,ETypeName,ETypeID) select STypeName,sum(Qty),sum(Total),ETypeCode,ETypeName,ETypeID from "
                + lines.TableName + " group by ETypeID,ETypeCode,ETypeName,STypeName");

            DataSet ds = new DataSet();
            ds.Tables.Add(lines);
            ds.Tables.Add(sums);
            return ds;
        }
    }
}
