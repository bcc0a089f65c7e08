/*
 * Reads and writes rows of the Belrator_Plan table and converts them to and from Model.Plan.
 * NubParameter builds the key parameter and ModelParameters builds the full column set. Add,
 * Update, Delete, Exists and GetModel hand these to util.GetResultBySql or util.FastSql. Columns
 * is the select list shared by GetTable and GetModel, so their rows have the shape DataRowToModel
 * reads. The model holds Time as text: ModelParameters parses it into a DateTime, and
 * DataRowToModel formats it back as "yyyy-MM-dd HH:mm:ss", so the two stay compatible.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_Plan, the work plans (Model.Plan)
    /// </summary>
    public class Belrator_Plan
    {
        public Belrator_Plan()
        { }

        /// <summary>
        /// Select list with Nub first, then the 15 data columns. DataRowToModel reads every one of
        /// them by name, so a column dropped here makes that method throw on rows from GetTable or
        /// GetModel.
        /// </summary>
        private const string Columns = "Nub,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Theme,Time,Content,CustomerID,CustomerName,obligate,obligate1,obligate2,obligate3,obligate4,obligate5";

        private static SqlParameter[] NubParameter(int Nub)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Nub", SqlDbType.Int,4)};
            parameters[0].Value = Nub;
            return parameters;
        }

        private static SqlParameter[] ModelParameters(Model.Plan model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@EmployeeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@EmployeeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@DepartmentID", SqlDbType.NVarChar,50),
                    new SqlParameter("@DepartmentName", SqlDbType.NVarChar,50),
                    new SqlParameter("@Theme", SqlDbType.NVarChar,200),
                    new SqlParameter("@Time", SqlDbType.DateTime),
                    new SqlParameter("@Content", SqlDbType.NVarChar,-1),
                    new SqlParameter("@CustomerID", SqlDbType.NVarChar,50),
                    new SqlParameter("@CustomerName", SqlDbType.NVarChar,100),
                    new SqlParameter("@obligate", SqlDbType.NVarChar,50),
                    new SqlParameter("@obligate1", SqlDbType.NVarChar,50),
                    new SqlParameter("@obligate2", SqlDbType.NVarChar,50),
                    new SqlParameter("@obligate3", SqlDbType.NVarChar,50),
                    new SqlParameter("@obligate4", SqlDbType.NVarChar,50),
                    new SqlParameter("@obligate5", SqlDbType.NVarChar,50),
                    new SqlParameter("@Nub", SqlDbType.Int,4)};
            // Values are matched to parameters by index, so this array must keep the same order as
            // the parameters above. An empty or null Time becomes DBNull. Any other Time goes
            // through DateTime.Parse, which throws on text it cannot read, before anything is
            // sent.
            object[] values = { model.EmployeeID, model.EmployeeName, model.DepartmentID, model.DepartmentName, model.Theme,
                    string.IsNullOrEmpty(model.Time) ? (object)DBNull.Value : DateTime.Parse(model.Time), model.Content, model.CustomerID, model.CustomerName,
                    model.obligate, model.obligate1, model.obligate2, model.obligate3, model.obligate4, model.obligate5, model.Nub };
            for (int i = 0; i < values.Length; i++)
            {
                // A parameter whose Value is null is not sent by SqlClient, so nulls are replaced
                // with DBNull to store SQL NULL.
                parameters[i].Value = values[i] ?? DBNull.Value;
            }
            return parameters;
        }

        #region 查询数据
        /// <summary>
        /// 计划时间在 starttime 和 endtime 两天之间(含)的计划
        /// </summary>
        public DataTable GetTable(string starttime, string endtime)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@starttime", SqlDbType.NVarChar,50),
                    new SqlParameter("@endtime", SqlDbType.NVarChar,50)};
            parameters[0].Value = starttime;
            parameters[1].Value = endtime;
            // datediff(day, ...) compares calendar days only, so every plan on the end day counts,
            // whatever its hour. Both bounds go as text for SQL Server to convert. The same Time
            // is then ordered by Nub.
            return util.GetResultBySql("select " + Columns + " from Belrator_Plan where datediff(day,@starttime,Time)>=0 and datediff(day,Time,@endtime)>=0 order by Time,Nub", parameters).Tables[0];
        }
        #endregion

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The next number is max(Nub)+1, and 1 on an empty table because of isnull. Add does
            // not use this; it returns the identity the insert produced.
            return Convert.ToInt32(util.GetResultBySql("select isnull(max(Nub),0)+1 from Belrator_Plan").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Nub)
        {
            // Counts matching rows through GetRecordCount with a parameterised filter; any count
            // above zero means the record exists.
            return GetRecordCount("Nub=@Nub", NubParameter(Nub)) > 0;
        }

        /// <summary>
        /// 增加一条数据, returns its Nub
        /// </summary>
        public int Add(Model.Plan model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_Plan(EmployeeID,EmployeeName,DepartmentID,DepartmentName,Theme,Time,Content,CustomerID,CustomerName,obligate,obligate1,obligate2,obligate3,obligate4,obligate5) ");
            strSql.Append("values (@EmployeeID,@EmployeeName,@DepartmentID,@DepartmentName,@Theme,@Time,@Content,@CustomerID,@CustomerName,@obligate,@obligate1,@obligate2,@obligate3,@obligate4,@obligate5);");
            // scope_identity() is read in the same batch as the insert, so it returns the identity
            // of the row just added.
            strSql.Append("select scope_identity()");
            return Convert.ToInt32(util.GetResultBySql(strSql.ToString(), ModelParameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Plan model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Plan set EmployeeID=@EmployeeID,EmployeeName=@EmployeeName,DepartmentID=@DepartmentID,DepartmentName=@DepartmentName,");
            strSql.Append("Theme=@Theme,Time=@Time,Content=@Content,CustomerID=@CustomerID,CustomerName=@CustomerName,obligate=@obligate,");
            strSql.Append("obligate1=@obligate1,obligate2=@obligate2,obligate3=@obligate3,obligate4=@obligate4,obligate5=@obligate5 where Nub=@Nub");
            // The row is chosen by model.Nub. A positive result from util.FastSql is reported as
            // true, so a Nub with no row gives false.
            return util.FastSql(strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Nub)
        {
            return util.FastSql("delete from Belrator_Plan where Nub=@Nub", NubParameter(Nub)) > 0;
        }

        /// <summary>
        /// 批量删除数据: Nublist is a list of numbers, 1,2,3
        /// </summary>
        public bool DeleteList(string Nublist)
        {
            return util.FastSql("delete from Belrator_Plan where Nub in (" + Nublist + ")") > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Plan GetModel(int Nub)
        {
            // Returns null when no row matches; otherwise the single row goes through
            // DataRowToModel.
            DataSet ds = util.GetResultBySql("select top 1 " + Columns + " from Belrator_Plan where Nub=@Nub", NubParameter(Nub));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Plan DataRowToModel(DataRow row)
        {
            // A null row still yields an empty Model.Plan, not null. DBNull columns become ""
            // because DBNull.ToString() returns an empty string.
            Model.Plan model = new Model.Plan();
            if (row != null)
            {
                model.Nub = Convert.ToInt32(row["Nub"]);
                model.EmployeeID = row["EmployeeID"].ToString();
                model.EmployeeName = row["EmployeeName"].ToString();
                model.DepartmentID = row["DepartmentID"].ToString();
                model.DepartmentName = row["DepartmentName"].ToString();
                model.Theme = row["Theme"].ToString();
                // Time is read only when the cell holds a DateTime, so a NULL Time gives "". The
                // format can be read back by DateTime.Parse in ModelParameters.
                model.Time = row["Time"] is DateTime ? ((DateTime)row["Time"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                model.Content = row["Content"].ToString();
                model.CustomerID = row["CustomerID"].ToString();
                model.CustomerName = row["CustomerName"].ToString();
                model.obligate = row["obligate"].ToString();
                model.obligate1 = row["obligate1"].ToString();
                model.obligate2 = row["obligate2"].ToString();
                model.obligate3 = row["obligate3"].ToString();
                model.obligate4 = row["obligate4"].ToString();
                model.obligate5 = row["obligate5"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + Columns + " from Belrator_Plan ");
            // Blank or whitespace-only strWhere means no filter. strWhere must not be null,
            // because Trim is called on it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by Nub");
            return util.GetResultBySql(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, params SqlParameter[] parameters)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_Plan");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The caller's parameters go with the count query, so they must match the names used
            // in strWhere.
            return Convert.ToInt32(util.GetResultBySql(strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Rows are numbered from 1 in the given order, or newest Nub first when orderby is
            // blank. The outer query keeps positions startIndex through endIndex inclusive; for
            // example, the second page of 10 is 11 to 20.
            strSql.Append("select * from ( select row_number() over (order by ");
            strSql.Append(orderby.Trim() != "" ? orderby : "Nub desc");
            strSql.Append(") as Row, T.* from Belrator_Plan T ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" where TT.Row between {0} and {1}", startIndex, endIndex);
            return util.GetResultBySql(strSql.ToString());
        }
    }
}
