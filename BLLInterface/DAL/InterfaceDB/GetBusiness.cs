using System;
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace DBUtility.InterfaceDB
{
    /// <summary>
    /// 数据访问类:GetBusiness (单据类型树, 单据中心)
    /// </summary>
    public class GetBusiness
    {
        public GetBusiness()
        { }

        /// <summary>
        /// 单据类型: BillTypeID, BillType of DbName's bill types, or only ParID's when given
        /// </summary>
        public DataSet GetTreeNode(string ParID, string DbName)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@ParID", SqlDbType.NVarChar,50)};
            parameters[0].Value = ParID ?? "";
            return ManyDbUtil.GetResultBySql(DbName, "select VchType as BillTypeID,VchName as BillType from VchTypes where @ParID='' or VchType=@ParID order by VchType", parameters);
        }

        /// <summary>
        /// 是否用单据中心查询: the configured database has the bill search procedure v_getbusiness2
        /// </summary>
        public bool Bsales()
        {
            return Convert.ToInt32(util.GetResultBySql("select count(1) from sysobjects where name='v_getbusiness2' and xtype='P'").Tables[0].Rows[0][0]) > 0;
        }
    }

    /// <summary>
    /// 单据类型 (标准版)
    /// </summary>
    public class GetBusinessInBLL
    {
        public DataSet GetBilltype(string DbName)
        {
            return new GetBusiness().GetTreeNode(null, DbName);
        }
    }
}
