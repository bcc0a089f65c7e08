/*
 * Reads and writes Belrator_SysData, the program's name/value option table, and also saves
 * customers' map coordinates. Sign-in options are read by TypeName through Option and saved
 * through SetOption. SetOption updates the existing row and inserts an 'Option' row only when the
 * update reports no change. The generic members (Add, GetModel, GetList, GetListByPage and the
 * deletes) work on whole rows keyed by SysID. They select the same seven columns from Columns, so
 * DataRowToModel can read any of their results. Where and order texts go into the SQL exactly as
 * passed, so callers must supply valid SQL fragments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_SysdataType, the rows of Belrator_SysData, and the sign-in options
    /// among them (TypeName Time, LastTime, QianDao, Address).
    /// </summary>
    public class Belrator_SysdataType
    {
        /// <summary>
        /// Column list shared by the selects here; DataRowToModel reads these names, so removing a
        /// column here breaks it.
        /// </summary>
        private const string Columns = "SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment";

        public Belrator_SysdataType()
        { }

        /// <summary>
        /// Matches on TypeName alone, whatever the TypeClass, and returns every matching row, so
        /// duplicate names come back as several rows.
        /// </summary>
        private static DataTable Option(string TypeName)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@TypeName", SqlDbType.NVarChar,50)};
            parameters[0].Value = TypeName;
            return util.GetResultBySql("select " + Columns + " from Belrator_SysData where TypeName=@TypeName", parameters).Tables[0];
        }

        /// <summary>
        /// 修改一项参数, added when missing
        /// </summary>
        private static bool SetOption(string TypeName, string NewTypeValues)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@TypeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@TypeValues", SqlDbType.NVarChar,500)};
            parameters[0].Value = TypeName;
            parameters[1].Value = NewTypeValues;
            // Updates every row with this TypeName and stamps xiwamaxtime. The insert below runs
            // only when FastSql reports no rows changed, and it adds an 'Option' row whose
            // FullName repeats the TypeName. The same parameter array serves both statements.
            if (util.FastSql("update Belrator_SysData set TypeValues=@TypeValues,xiwamaxtime=getdate() where TypeName=@TypeName", parameters) > 0)
            {
                return true;
            }
            return util.FastSql("insert into Belrator_SysData(TypeClass,TypeName,FullName,TypeValues) values ('Option',@TypeName,@TypeName,@TypeValues)", parameters) > 0;
        }

        private static SqlParameter[] IdParameter(int SysID)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@SysID", SqlDbType.Int,4)};
            parameters[0].Value = SysID;
            return parameters;
        }

        /// <summary>
        /// 客户的经纬度
        /// </summary>
        public bool Update(string btypeid, string Longitude, string Latitude)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@BTypeCode", SqlDbType.NVarChar,30),
                    new SqlParameter("@Longitude", SqlDbType.NVarChar,20),
                    new SqlParameter("@Latitude", SqlDbType.NVarChar,20)};
            parameters[0].Value = btypeid;
            parameters[1].Value = Longitude;
            parameters[2].Value = Latitude;
            // The btypeid argument is matched against BTypeCode; the result is true only when at
            // least one customer row changed, so an unknown code returns false.
            return util.FastSql("update Customer set Longitude=@Longitude,Latitude=@Latitude where BTypeCode=@BTypeCode", parameters) > 0;
        }

        public DataTable GetTime()
        {
            return Option("Time");
        }

        public DataTable Getadd()
        {
            return Option("Address");
        }

        public DataTable GetLastTime()
        {
            return Option("LastTime");
        }

        /// <summary>
        /// 签到设置
        /// </summary>
        public string GeyQianDao()
        {
            DataTable table = Option("QianDao");
            // Only the first row is read; with no QianDao row the result is an empty string, not
            // null.
            return table.Rows.Count > 0 ? table.Rows[0]["TypeValues"].ToString() : "";
        }

        public bool Update(string NewTypeValues)
        {
            return SetOption("QianDao", NewTypeValues);
        }

        public bool UpdateLastTime(string NewTypeValues)
        {
            return SetOption("LastTime", NewTypeValues);
        }

        public bool UpdateTime(string NewTypeValues)
        {
            return SetOption("Time", NewTypeValues);
        }

        public DataTable GetTable()
        {
            // Returns the whole table ordered by SysID, with no filter and no row limit.
            return GetList("").Tables[0];
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Gives the number after the largest id: 1 on an empty table, 42 when the largest
            // SysID is 41. It only reads, so two callers can get the same number.
            return Convert.ToInt32(util.GetResultBySql("select isnull(max(SysID),0)+1 from Belrator_SysData").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SysID)
        {
            // count(1) always returns one row, so Rows[0] is present even when the id is missing.
            return util.GetResultBySql("select count(1) from Belrator_SysData where SysID=@SysID", IdParameter(SysID)).Tables[0].Rows[0][0].ToString() != "0";
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.Belrator_SysdataType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_SysData(TypeClass,SysValues,TypeName,FullName,TypeValues,Comment) ");
            // @@IDENTITY in the same batch returns the new row's identity as a decimal, which
            // Convert.ToInt32 turns into the returned id.
            strSql.Append("values (@TypeClass,@SysValues,@TypeName,@FullName,@TypeValues,@Comment);select @@IDENTITY");
            SqlParameter[] parameters = {
                    new SqlParameter("@TypeClass", SqlDbType.NVarChar,50),
                    new SqlParameter("@SysValues", SqlDbType.Int,4),
                    new SqlParameter("@TypeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@FullName", SqlDbType.NVarChar,100),
                    new SqlParameter("@TypeValues", SqlDbType.NVarChar,500),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200)};
            // A null property is sent as DBNull, so the column is stored as NULL.
            parameters[0].Value = (object)model.TypeClass ?? DBNull.Value;
            parameters[1].Value = (object)model.SysValues ?? DBNull.Value;
            parameters[2].Value = (object)model.TypeName ?? DBNull.Value;
            parameters[3].Value = (object)model.FullName ?? DBNull.Value;
            parameters[4].Value = (object)model.TypeValues ?? DBNull.Value;
            parameters[5].Value = (object)model.Comment ?? DBNull.Value;
            return Convert.ToInt32(util.GetResultBySql(strSql.ToString(), parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int SysID)
        {
            return util.FastSql("delete from Belrator_SysData where SysID=@SysID", IdParameter(SysID)) > 0;
        }

        /// <summary>
        /// 批量删除数据 (ids separated by commas)
        /// </summary>
        public bool DeleteList(string SysIDlist)
        {
            // Each comma piece is trimmed and parsed as an int before it goes into the in list, so
            // "3, 5 ,7" becomes "3,5,7". An empty or non-numeric piece makes int.Parse throw
            // before any delete runs, and a null list throws on Split.
            string ids = string.Join(",", SysIDlist.Split(',').Select(id => int.Parse(id.Trim())));
            return util.FastSql("delete from Belrator_SysData where SysID in (" + ids + ")") > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_SysdataType GetModel(int SysID)
        {
            DataTable table = util.GetResultBySql("select " + Columns + " from Belrator_SysData where SysID=@SysID", IdParameter(SysID)).Tables[0];
            // Returns null, not an empty model, when no row has this id.
            return table.Rows.Count > 0 ? DataRowToModel(table.Rows[0]) : null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_SysdataType DataRowToModel(DataRow row)
        {
            Model.Belrator_SysdataType model = new Model.Belrator_SysdataType();
            // A null row gives back a new model with default values instead of throwing.
            if (row != null)
            {
                model.SysID = Convert.ToInt32(row["SysID"]);
                model.TypeClass = row["TypeClass"].ToString();
                // SysValues keeps its default when the column is NULL; the string columns need no
                // check, because DBNull.ToString() is an empty string.
                if (row["SysValues"] != DBNull.Value)
                {
                    model.SysValues = Convert.ToInt32(row["SysValues"]);
                }
                model.TypeName = row["TypeName"].ToString();
                model.FullName = row["FullName"].ToString();
                model.TypeValues = row["TypeValues"].ToString();
                model.Comment = row["Comment"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return GetList(0, strWhere, "SysID");
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            // Top 0 or less drops the top clause: Top 5 gives "select top 5 SysID,...", while Top
            // 0 gives all rows.
            strSql.Append("select " + (Top > 0 ? "top " + Top + " " : "") + Columns + " from Belrator_SysData ");
            // strWhere must not be null, since Trim is called on it; blank text means no where
            // clause.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return util.GetResultBySql(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Same where rule as GetList: blank text counts the whole table.
            return Convert.ToInt32(util.GetResultBySql("select count(1) from Belrator_SysData" + (strWhere.Trim() != "" ? " where " + strWhere : "")).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // row_number counts from 1 in the given order, or by SysID descending when orderby is
            // blank. The between test is inclusive, so startIndex 11 and endIndex 20 return the
            // 11th through 20th rows, ten rows in all. A Row column comes before the seven usual
            // columns.
            strSql.Append("select * from (select row_number() over (order by " + (orderby.Trim() != "" ? orderby : "SysID desc") + ") as Row," + Columns + " from Belrator_SysData");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(") TT where TT.Row between " + startIndex + " and " + endIndex);
            return util.GetResultBySql(strSql.ToString());
        }
    }
}
