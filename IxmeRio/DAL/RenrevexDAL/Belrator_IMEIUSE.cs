/*
 * Keeps the Belrator_IMEIUSE table, which pairs a device IMEI with a LoginID, through KCUtil's
 * util helper. Single-row reads and writes bind their values as NVarChar(50) parameters built by
 * IMEIParameter or ModelParameters. List, count and paging queries instead splice the caller's
 * where and order text into the SQL. GetModel reads one row and maps it with DataRowToModel, and
 * Exists goes through GetRecordCount with a parameterised where.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_IMEIUSE
    /// </summary>
    public class Belrator_IMEIUSE
    {
        public Belrator_IMEIUSE()
        { }

        /// <summary>
        /// Builds a new array on each call, because an ADO.NET SqlParameter cannot belong to two
        /// commands' parameter collections at once.
        /// </summary>
        private static SqlParameter[] IMEIParameter(string IMEI)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@IMEI", SqlDbType.NVarChar,50)};
            parameters[0].Value = IMEI;
            return parameters;
        }

        private static SqlParameter[] ModelParameters(Model.Belrator_IMEIUSE model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@IMEI", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginID", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.IMEI;
            parameters[1].Value = model.LoginID;
            return parameters;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string IMEI)
        {
            // The where text refers to @IMEI, the name IMEIParameter supplies. For example, a
            // count of 1 gives true and 0 gives false.
            return GetRecordCount("IMEI=@IMEI", IMEIParameter(IMEI)) > 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Belrator_IMEIUSE model)
        {
            return util.FastSql("insert into Belrator_IMEIUSE(IMEI,LoginID) values (@IMEI,@LoginID)", ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Belrator_IMEIUSE model)
        {
            return util.FastSql("update Belrator_IMEIUSE set LoginID=@LoginID where IMEI=@IMEI", ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string IMEI)
        {
            return util.FastSql("delete from Belrator_IMEIUSE where IMEI=@IMEI", IMEIParameter(IMEI)) > 0;
        }

        /// <summary>
        /// 批量删除数据: IMEIlist is a list of quoted IMEIs, 'a','b'
        /// </summary>
        public bool DeleteList(string IMEIlist)
        {
            // The result follows the count of removed rows, so a list that matches no row gives
            // false.
            return util.FastSql("delete from Belrator_IMEIUSE where IMEI in (" + IMEIlist + ")") > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_IMEIUSE GetModel(string IMEI)
        {
            // top 1 keeps a single row even if an IMEI were stored twice.
            DataSet ds = util.GetResultBySql("select top 1 IMEI,LoginID from Belrator_IMEIUSE where IMEI=@IMEI", IMEIParameter(IMEI));
            // No match returns null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_IMEIUSE DataRowToModel(DataRow row)
        {
            Model.Belrator_IMEIUSE model = new Model.Belrator_IMEIUSE();
            // A null row yields an empty model, not null, whereas GetModel returns null when
            // nothing matches.
            if (row != null)
            {
                // row[...] returns DBNull, not null, for a database NULL, so these checks pass and
                // ToString() turns the NULL into an empty string.
                if (row["IMEI"] != null)
                {
                    model.IMEI = row["IMEI"].ToString();
                }
                if (row["LoginID"] != null)
                {
                    model.LoginID = row["LoginID"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Top 0 adds no top clause, so every matching row comes back ordered by IMEI.
            return GetList(0, strWhere, "IMEI");
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // Only a positive Top adds the limit; 0 or a negative value reads every row.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" IMEI,LoginID from Belrator_IMEIUSE ");
            // strWhere must not be null, since Trim is called on it; blank text leaves out the
            // where clause.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is pasted after order by, so it must hold at least one column.
            strSql.Append(" order by " + filedOrder);
            return util.GetResultBySql(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, params SqlParameter[] parameters)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_IMEIUSE");
            // The same null and blank rule as GetList applies; the parameters are bound whether or
            // not a where clause is added.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) always returns exactly one row, so Rows[0][0] exists and is 0 when nothing
            // matches.
            return System.Convert.ToInt32(util.GetResultBySql(strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from ( select row_number() over (order by ");
            // A blank orderby falls back to IMEI descending, because row_number needs an order.
            strSql.Append(orderby.Trim() != "" ? orderby : "IMEI desc");
            strSql.Append(") as Row, T.* from Belrator_IMEIUSE T ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row starts at 1 and both ends are inclusive. For example, startIndex 11 and endIndex
            // 20 return the second page of ten rows.
            strSql.AppendFormat(" where TT.Row between {0} and {1}", startIndex, endIndex);
            return util.GetResultBySql(strSql.ToString());
        }
    }
}
