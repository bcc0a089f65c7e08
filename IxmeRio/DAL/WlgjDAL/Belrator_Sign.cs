/*
 * Builds customer-visit reports from Belrator_Signing. Most report methods go through Visits,
 * which keeps only rows with a BtypeId and adds one optional equality filter for each column and
 * value pair. Visits also turns the Begin and End date strings into a range of whole days.
 * GetTable6 reads each employee's newest row by Nub, GetBaidubtySelect reads customers that have
 * coordinates, and the MorePower option is kept as one Belrator_SysData row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 客户拜访签到报表: the sign-in records at customers (Belrator_Signing rows with a BtypeId;
    /// Lodeid the route, obligate the evaluation); an empty filter takes all; Time ranges take
    /// whole days.
    /// </summary>
    public class Belrator_Sign
    {
        /// <summary>
        /// The column list shared by GetTable, GetTable2, GetTable3 and GetTable4. It ends with a
        /// space so the where clause can follow directly.
        /// </summary>
        private const string Fields = "select Nub,EmployeeID,EmployeeName,BtypeId,BTypeName,Lodeid,Time,Endtime,BetweenTime,QianType,longitude,latitude,Address,LeaveAddress,Comment,obligate from Belrator_Signing ";

        public Belrator_Sign()
        { }

        private static SqlParameter Text(string name, string value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, 50);
            // Null becomes '', which the queries treat as no filter for that column.
            parameter.Value = value ?? "";
            return parameter;
        }

        private static SqlParameter Day(string name, string date, int days)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.DateTime);
            // DateTime.Parse reads the current culture and throws on null, empty or unreadable
            // text. The time of day is dropped before the days are added.
            parameter.Value = DateTime.Parse(date).Date.AddDays(days);
            return parameter;
        }

        /// <summary>
        /// Visits at customers: the filters (column=@name, "" for all) and the days from Begin to End
        /// </summary>
        private static DataTable Visits(string select, string tail, string Begin, string End, params string[] filters)
        {
            // Time>=Begin and Time<End plus one day, so when Begin and End are the same date the
            // range runs from that midnight to the next.
            string where = "where isnull(BtypeId,'')<>'' and Time>=@Begin and Time<@End";
            // filters holds pairs of column and value, so n pairs need n parameters plus two for
            // the dates. Three pairs give an array of 5: indexes 0 to 2 for the filters, then 3
            // and 4 for Begin and End.
            SqlParameter[] parameters = new SqlParameter[filters.Length / 2 + 2];
            for (int i = 0; i < filters.Length; i += 2)
            {
                where += " and (@p" + i + "='' or " + filters[i] + "=@p" + i + ")";
                parameters[i / 2] = Text("@p" + i, filters[i + 1]);
            }
            parameters[filters.Length / 2] = Day("@Begin", Begin, 0);
            parameters[filters.Length / 2 + 1] = Day("@End", End, 1);
            return util.GetResultBySql(select + where + tail, parameters).Tables[0];
        }

        /// <summary>
        /// 按职员、客户、签到类型查拜访
        /// </summary>
        public DataTable GetTable(string starttime, string endtime, string Emp, string Cus, string Type)
        {
            return Visits(Fields, " order by Time", starttime, endtime, "EmployeeID", Emp, "BtypeId", Cus, "QianType", Type);
        }

        /// <summary>
        /// 职员拜访客户次数; loginid, when given, sees only his own visits
        /// </summary>
        public DataTable GetTable1(string EditionName, string starttime, string endtime, string EtypeId, string BtypeId, string loginid)
        {
            // EmployeeID is filtered twice, by EtypeId and by loginid, so when both are given and
            // they differ no row comes back.
            return Visits("select EmployeeID,max(EmployeeName) as EmployeeName,BtypeId,max(BTypeName) as BTypeName,count(*) as SignNum,max(Time) as LastTime from Belrator_Signing ",
                " group by EmployeeID,BtypeId order by EmployeeID,BtypeId", starttime, endtime, "EmployeeID", EtypeId, "BtypeId", BtypeId, "EmployeeID", loginid);
        }

        /// <summary>
        /// 线路上某客户某天的拜访
        /// </summary>
        public DataTable GetTable2(string LodeId, string BtypeId, string Time)
        {
            // Begin and End are both Time, so only visits on that one day are returned.
            return Visits(Fields, " order by Time", Time, Time, "Lodeid", LodeId, "BtypeId", BtypeId);
        }

        /// <summary>
        /// 拜访评价 (PJ)
        /// </summary>
        public DataTable GetTable3(string BtypeId, string EtypeId, string PJ, string BeginTime, string EndTime)
        {
            return Visits(Fields, " order by Time", BeginTime, EndTime, "BtypeId", BtypeId, "EmployeeID", EtypeId, "obligate", PJ);
        }

        /// <summary>
        /// 职员某天在线路上的拜访
        /// </summary>
        public DataTable GetTable4(string LodeId, string EtypeId, string Time)
        {
            return Visits(Fields, " order by Time", Time, Time, "Lodeid", LodeId, "EmployeeID", EtypeId);
        }

        /// <summary>
        /// 职员的拜访轨迹; PtypeId is taken as the QianType
        /// </summary>
        public DataTable GetTable5(string BeginTime, string EndTime, string EtypeId, string PtypeId)
        {
            return Visits("select EmployeeName,BTypeName,longitude,latitude,Address,Time from Belrator_Signing ", " order by Time", BeginTime, EndTime, "EmployeeID", EtypeId, "QianType", PtypeId);
        }

        /// <summary>
        /// 职员最后的位置 (EtypeId "" for every employee)
        /// </summary>
        public DataTable GetTable6(string EtypeId)
        {
            // The newest row for each employee is the one with the largest Nub, not the latest
            // Time, and unlike Visits it does not require a BtypeId.
            return util.GetResultBySql("select EmployeeID,EmployeeName,longitude,latitude,Address,Time from Belrator_Signing where Nub in (select max(Nub) from Belrator_Signing where (@EmployeeID='' or EmployeeID=@EmployeeID) group by EmployeeID) order by EmployeeID",
                Text("@EmployeeID", EtypeId)).Tables[0];
        }

        /// <summary>
        /// 地图上的客户: those with coordinates
        /// </summary>
        public DataTable GetBaidubtySelect()
        {
            // A customer with a null or blank Longitude or Latitude is left out.
            return util.GetResultBySql("select BTypeCode,BTypeName,Address,Longitude,Latitude from Customer where isnull(Longitude,'')<>'' and isnull(Latitude,'')<>'' order by BTypeCode").Tables[0];
        }

        /// <summary>
        /// 设置签到选项 MorePower
        /// </summary>
        public bool UpdateMorePower(string Num)
        {
            // The insert runs only when no MorePower row exists, so the update that follows finds
            // a row to write Num into.
            string sql = "if not exists (select * from Belrator_SysData where TypeName='MorePower') insert into Belrator_SysData(TypeClass,TypeName,FullName) values ('Option','MorePower','MorePower');"
                + "update Belrator_SysData set TypeValues=@Num,xiwamaxtime=getdate() where TypeName='MorePower'";
            return util.FastSql(sql, Text("@Num", Num)) > 0;
        }

        /// <summary>
        /// 签到选项 MorePower, "" when never set
        /// </summary>
        public string GetMorePower()
        {
            DataTable dt = util.GetResultBySql("select TypeValues from Belrator_SysData where TypeName='MorePower'").Tables[0];
            // Returns the first row's value, or '' when there is no row; a null TypeValues also
            // gives '', through Convert.ToString.
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]) : "";
        }
    }
}
