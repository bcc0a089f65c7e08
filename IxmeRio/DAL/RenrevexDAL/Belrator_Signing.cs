/*
 * Stores punch and sign-in rows in Belrator_Signing and reads them back by customer, employee,
 * day, clock time or page. Callers give dates as strings, which Day turns into day bounds, so each
 * range query asks for Time from the start day's midnight up to, but not including, the midnight
 * after the end day. Every model column is listed once in Columns, and Add, Update, GetList and
 * ModelParameters all build their SQL or parameters from that list. IdList, NubParameter,
 * RecordCount and ListByPage are internal and, except IdList and NubParameter, take the table name
 * as an argument.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_Signing, one row a punch or sign-in: QianType SignIn (上班), SignOut
    /// (下班) or another type for a field sign-in at a customer (BtypeId, Lodeid, Endtime on leaving).
    /// The phone writes the same rows. Time ranges take whole days: the end day is included.
    /// </summary>
    public class Belrator_Signing
    {
        /// <summary>
        /// QianType is compared as text, so these are the strings to pass as zt in GetTable.
        /// </summary>
        public const string SignIn = "1", SignOut = "2";
        /// <summary>
        /// This order is the insert column order, the update set order and the select order, and
        /// ModelParameters pairs it by position with its values array, so a column added here needs
        /// its value at the same place there.
        /// </summary>
        private const string Columns = "EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,Endtime,QianType,OnLinetype,longitude,latitude,Address,Accuracy,Comment,BtypeId,BTypeName,Lodeid,LoadTime,BetweenTime,LeaveAddress,Mileage,DayMileage,obligate,obligate1,obligate2,obligate3";

        public Belrator_Signing()
        { }

        /// <summary>
        /// The day of a date (plus days) as a datetime parameter
        /// </summary>
        internal static SqlParameter Day(string name, string date, int days)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.DateTime);
            // DateTime.Parse uses the current culture and throws on text it cannot read. .Date
            // drops the clock, so with days 1 an end day D gives D+1 at 00:00, and Time<@End keeps
            // all of D.
            parameter.Value = DateTime.Parse(date).Date.AddDays(days);
            return parameter;
        }

        private static SqlParameter Text(string name, string value, int size = 50)
        {
            return belrator_userkaoqinset.Text(name, value, size);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Next number after the highest Nub, or 1 on an empty table because isnull turns the
            // null max into 0; Add does not use it and reads @@IDENTITY instead.
            return Convert.ToInt32(util.GetResultBySql("select isnull(max(Nub),0)+1 from Belrator_Signing").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 门店(客户)一段时间的签到
        /// </summary>
        public DataTable GetOneTable(string EditionName, string time1, string time2, string btypeid)
        {
            return util.GetResultBySql("select * from Belrator_Signing where BtypeId=@BtypeId and Time>=@Begin and Time<@End order by Time",
                Text("@BtypeId", btypeid), Day("@Begin", time1, 0), Day("@End", time2, 1)).Tables[0];
        }

        /// <summary>
        /// 职员一段时间的签到; zt is a QianType, "" for all
        /// </summary>
        public DataTable GetTable(string EditionName, string starttime, string endtime, string employeeid, string zt)
        {
            // @QianType='' or QianType=@QianType lets an empty zt match every type with one fixed
            // statement.
            return util.GetResultBySql("select * from Belrator_Signing where EmployeeID=@EmployeeID and (@QianType='' or QianType=@QianType) and Time>=@Begin and Time<@End order by Time",
                Text("@EmployeeID", employeeid), Text("@QianType", zt, 10), Day("@Begin", starttime, 0), Day("@End", endtime, 1)).Tables[0];
        }

        /// <summary>
        /// 职员每天的签到: first and last time and count a day
        /// </summary>
        public DataTable GetTableDay(string starttime, string endtime, string employeeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Style 120 gives yyyy-mm-dd text, which groups rows by calendar day and sorts like
            // the dates; a day with no punch has no row.
            strSql.Append("select convert(varchar(10),Time,120) as Day,min(Time) as FirstTime,max(Time) as LastTime,count(*) as SignNum from Belrator_Signing ");
            strSql.Append("where EmployeeID=@EmployeeID and Time>=@Begin and Time<@End group by convert(varchar(10),Time,120) order by Day");
            return util.GetResultBySql(strSql.ToString(), Text("@EmployeeID", employeeid), Day("@Begin", starttime, 0), Day("@End", endtime, 1)).Tables[0];
        }

        /// <summary>
        /// 某年某天 (time "MM-dd") 的签到
        /// </summary>
        public DataTable GetOneDay(string year, string time)
        {
            // The day is compared as style-120 text, so time must be a zero-padded two-digit month
            // and day joined by a dash, or nothing matches.
            return util.GetResultBySql("select * from Belrator_Signing where convert(varchar(10),Time,120)=@Day order by EmployeeID,Time",
                Text("@Day", year + "-" + time, 10)).Tables[0];
        }

        /// <summary>
        /// 一段时间内某时刻 (time "HH:mm") 以后的签到
        /// </summary>
        public DataTable GetSomeDay(string starttime, string endtime, string time)
        {
            // Style 108 cut to five characters is HH:mm on a 24-hour clock, compared as text, so
            // the clock must be zero-padded: 9:00 sorts after 10:15, while 09:00 sorts before it.
            return util.GetResultBySql("select * from Belrator_Signing where Time>=@Begin and Time<@End and convert(varchar(5),Time,108)>=@Clock order by EmployeeID,Time",
                Day("@Begin", starttime, 0), Day("@End", endtime, 1), Text("@Clock", time, 5)).Tables[0];
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Nub)
        {
            return GetList("Nub=@Nub", NubParameter(Nub)).Tables[0].Rows.Count > 0;
        }

        private static SqlParameter[] ModelParameters(Model.Belrator_Signing model)
        {
            // The values must follow exactly the order of Columns, 25 entries for 25 names. A
            // shorter array throws IndexOutOfRangeException in the loop, and a reordered one binds
            // values to the wrong columns.
            string[] values = { model.EmployeeID, model.EmployeeName, model.DepartmentID, model.DepartmentName, model.Time, model.Endtime, model.QianType,
                model.OnLinetype, model.longitude, model.latitude, model.Address, model.Accuracy, model.Comment, model.BtypeId, model.BTypeName,
                model.Lodeid, model.LoadTime, model.BetweenTime, model.LeaveAddress, model.Mileage, model.DayMileage,
                model.obligate, model.obligate1, model.obligate2, model.obligate3 };
            string[] names = Columns.Split(',');
            SqlParameter[] parameters = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // Each column first gets a text parameter of size 200. Time and Endtime are then
                // replaced by DateTime parameters, null when empty, so an unparsable time throws
                // here before any SQL runs.
                parameters[i] = Text("@" + names[i], values[i], 200);
                if (names[i] == "Time" || names[i] == "Endtime")
                {
                    parameters[i] = new SqlParameter("@" + names[i], SqlDbType.DateTime);
                    parameters[i].Value = string.IsNullOrEmpty(values[i]) ? (object)DBNull.Value : DateTime.Parse(values[i]);
                }
            }
            return parameters;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.Belrator_Signing model)
        {
            StringBuilder strSql = new StringBuilder();
            // A leading @ plus Columns.Replace(",", ",@") turns the column list into its parameter
            // list, so EmployeeID,EmployeeName becomes @EmployeeID,@EmployeeName. @@IDENTITY in
            // the same batch returns the new Nub.
            strSql.Append("insert into Belrator_Signing(" + Columns + ") values (@" + Columns.Replace(",", ",@") + ");");
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(util.GetResultBySql(strSql.ToString(), ModelParameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据: the punch of the employee at the model's Time
        /// </summary>
        public bool Update(Model.Belrator_Signing model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Signing set ");
            foreach (string name in Columns.Split(','))
            {
                // EmployeeID and Time are the key of the where clause and are not set; every other
                // column takes the model's value.
                if (name != "EmployeeID" && name != "Time")
                {
                    strSql.Append(name + "=@" + name + ",");
                }
            }
            // Ending with xiwamaxtime closes the comma left after the last column. Rows are found
            // by employee and exact Time, so all of that employee's rows at that instant are
            // changed, and an empty Time binds null and matches none.
            strSql.Append("xiwamaxtime=getdate() where EmployeeID=@EmployeeID and Time=@Time");
            return util.FastSql(strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Nub)
        {
            // A single id goes through the same path as a list.
            return DeleteList(Nub.ToString());
        }

        /// <summary>
        /// 批量删除数据 (Nublist: "1,2,3")
        /// </summary>
        public bool DeleteList(string Nublist)
        {
            // IdList runs first, so a bad id throws before any delete is sent.
            return util.FastSql("delete from Belrator_Signing where Nub in (" + IdList(Nublist) + ")") > 0;
        }

        /// <summary>
        /// A list of whole numbers, as the caller gave it
        /// </summary>
        internal static string IdList(string Nublist)
        {
            string[] ids = Nublist.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                // int.Parse throws FormatException on anything but a whole number, including the
                // empty piece in "1,,2" or after a trailing comma; " 02" comes out as 2.
                ids[i] = int.Parse(ids[i].Trim()).ToString();
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_Signing GetModel(int Nub)
        {
            DataTable dt = GetList("Nub=@Nub", NubParameter(Nub)).Tables[0];
            // null when no row has that Nub.
            return dt.Rows.Count > 0 ? DataRowToModel(dt.Rows[0]) : null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_Signing DataRowToModel(DataRow row)
        {
            Model.Belrator_Signing model = new Model.Belrator_Signing();
            // DBNull becomes null, a DateTime is formatted to the second as yyyy-MM-dd HH:mm:ss,
            // and any other value uses ToString, so every model field is a string.
            Func<string, string> v = name => row[name] == DBNull.Value ? null : row[name] is DateTime ? ((DateTime)row[name]).ToString("yyyy-MM-dd HH:mm:ss") : row[name].ToString();
            model.EmployeeID = v("EmployeeID");
            model.EmployeeName = v("EmployeeName");
            model.DepartmentID = v("DepartmentID");
            model.DepartmentName = v("DepartmentName");
            model.Time = v("Time");
            model.Endtime = v("Endtime");
            model.QianType = v("QianType");
            model.OnLinetype = v("OnLinetype");
            model.longitude = v("longitude");
            model.latitude = v("latitude");
            model.Address = v("Address");
            model.Accuracy = v("Accuracy");
            model.Comment = v("Comment");
            model.BtypeId = v("BtypeId");
            model.BTypeName = v("BTypeName");
            model.Lodeid = v("Lodeid");
            model.LoadTime = v("LoadTime");
            model.BetweenTime = v("BetweenTime");
            model.LeaveAddress = v("LeaveAddress");
            model.Mileage = v("Mileage");
            model.DayMileage = v("DayMileage");
            model.obligate = v("obligate");
            model.obligate1 = v("obligate1");
            model.obligate2 = v("obligate2");
            model.obligate3 = v("obligate3");
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, params SqlParameter[] parameters)
        {
            StringBuilder strSql = new StringBuilder();
            // Nub is selected ahead of the model columns. strWhere is pasted in as SQL, and its
            // placeholders are bound from parameters, the way Exists and GetModel pass @Nub.
            strSql.Append("select Nub," + Columns + " from Belrator_Signing ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return util.GetResultBySql(strSql.ToString(), parameters);
        }

        internal static SqlParameter NubParameter(int Nub)
        {
            // Int parameter of size 4, shared by Exists and GetModel for the @Nub in their filter.
            SqlParameter parameter = new SqlParameter("@Nub", SqlDbType.Int, 4);
            parameter.Value = Nub;
            return parameter;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return RecordCount("Belrator_Signing", strWhere);
        }

        internal static int RecordCount(string table, string strWhere)
        {
            // count(1) over the table, with strWhere pasted in as the condition when it is not
            // blank; the first cell of the result is the count.
            return Convert.ToInt32(util.GetResultBySql("select count(1) from " + table + (strWhere.Trim() != "" ? " where " + strWhere : "")).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1) in the order given, Nub desc when empty
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return ListByPage("Belrator_Signing", strWhere, orderby, startIndex, endIndex);
        }

        internal static DataSet ListByPage(string table, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // row_number numbers the filtered rows in the given order, or by Nub descending when
            // orderby is blank; orderby is pasted in and may use the alias T. The outer query
            // keeps rows with Row between the bounds, both ends included, so start 21 and end 40
            // give the second page of 20, and the Row column comes back with the data.
            strSql.Append("select * from (select row_number() over (order by " + (orderby.Trim() != "" ? orderby : "T.Nub desc") + ") as Row,T.* from " + table + " T ");
            if (strWhere.Trim() != "")
            {
                // The filter sits inside the subquery, so the numbering counts only matching rows.
                strSql.Append(" where " + strWhere);
            }
            strSql.AppendFormat(") TT where TT.Row between {0} and {1}", startIndex, endIndex);
            return util.GetResultBySql(strSql.ToString());
        }
    }
}
