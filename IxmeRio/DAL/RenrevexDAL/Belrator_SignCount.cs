/*
 * Works out attendance from punch rows and settings, and also reads and writes Belrator_SignCount
 * tally rows. Days is the core step: it builds one row per employee per working day, with in/out
 * times and 0/1 flags. GetNewAttendanceData and GetNewAttendanceDataByLoginid choose the date
 * range for Days. GetAttendanceData sums the flags per employee, and GetYCAttendanceData keeps
 * only days with a problem. Parameter building, id lists, counting and paging reuse the static
 * helpers on Belrator_Signing and belrator_userkaoqinset. Only the first settings row is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_SignCount, the day tally rows of an employee (Time a day), and the
    /// attendance statistics: the SignIn/SignOut punches of Belrator_Signing against the settings
    /// and the work calendar of belrator_userkaoqinset. A working day is a weekday of KaoqinWeeks
    /// or a calendar WorkDay, less the calendar's DayOff days; only days up to today count. On a
    /// working day without punches the employee is absent; a first punch-in after KaoqinBeginTime
    /// plus KaoqinLAteTime minutes, or no punch-in, is late; a last punch-out before KaoqinEndTime
    /// less KaoqinLAteTime2 minutes, or no punch-out, is early; a punch-out after KaoqinEndTime
    /// plus KaoqinoverTime minutes is overtime.
    /// </summary>
    public class Belrator_SignCount
    {
        /// <summary>
        /// Order matters: ModelParameters pairs values by position and replaces index 4, so Time
        /// must stay fifth.
        /// </summary>
        private const string Columns = "EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6";

        public Belrator_SignCount()
        { }

        /// <summary>
        /// Accepts any text DateTime.Parse can read and drops the day; for example, the 17th of a
        /// month becomes the 1st, at midnight.
        /// </summary>
        private static DateTime Month(string month)
        {
            DateTime day = DateTime.Parse(month);
            return new DateTime(day.Year, day.Month, 1);
        }

        /// <summary>
        /// Adds sign × minutes to a clock time from the settings row. For example, KaoqinBeginTime
        /// "09:00" with a 10-minute late allowance gives 09:10, and an end of "18:00" with sign -1
        /// and 15 minutes gives 17:45. Minutes that cannot be parsed count as 0, but the clock
        /// column must parse as a TimeSpan.
        /// </summary>
        private static TimeSpan Clock(DataRow set, string column, string minutes, int sign)
        {
            int add;
            int.TryParse(Convert.ToString(set[minutes]), out add);
            return TimeSpan.Parse(Convert.ToString(set[column])).Add(TimeSpan.FromMinutes(sign * add));
        }

        /// <summary>
        /// 每人每个工作日的考勤: EmployeeID, EmployeeName, Date, SignIn, SignOut, Late, Early, Absent, Overtime;
        /// employeeid "" for everyone on the attendance list
        /// </summary>
        private DataTable Days(string employeeid, DateTime begin, DateTime end)
        {
            // Text columns come first and the four 0/1 flag columns are int, so the callers can
            // Sum them.
            DataTable days = new DataTable();
            foreach (string name in "EmployeeID,EmployeeName,Date,SignIn,SignOut".Split(','))
            {
                days.Columns.Add(name);
            }
            foreach (string name in "Late,Early,Absent,Overtime".Split(','))
            {
                days.Columns.Add(name, typeof(int));
            }
            belrator_userkaoqinset kaoqin = new belrator_userkaoqinset();
            DataTable sets = kaoqin.Getdataset();
            if (sets.Rows.Count == 0)
            {
                // With no settings row, the table is returned empty but with all its columns.
                return days;
            }
            DataRow set = sets.Rows[0];
            string weeks = Convert.ToString(set["KaoqinWeeks"]);
            // Late means after the begin time plus the allowance; early means before the end time
            // less the allowance; overtime means after the end time plus the overtime minutes.
            TimeSpan late = Clock(set, "KaoqinBeginTime", "KaoqinLAteTime", 1), early = Clock(set, "KaoqinEndTime", "KaoqinLAteTime2", -1), over = Clock(set, "KaoqinEndTime", "KaoqinoverTime", 1);
            SqlParameter[] range = { Belrator_Signing.Day("@Begin", begin.ToString("yyyy-MM-dd"), 0), Belrator_Signing.Day("@End", end.ToString("yyyy-MM-dd"), 1) };
            // Calendar entries inside the range are keyed by date without time. When a date has
            // several rows, the type of the last one is kept.
            Dictionary<DateTime, string> calendar = util.GetResultBySql("select KaoqinDate,typee from belrator_userkaoqindate where KaoqinDate>=@Begin and KaoqinDate<@End", range)
                .Tables[0].Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[0]).Date).ToDictionary(g => g.Key, g => Convert.ToString(g.Last()[1]));
            DataTable staff = kaoqin.GetLoginid();
            if (employeeid != "")
            {
                // Clone copies only the columns. The single row is added by position, so the staff
                // table's first two columns must be the id and the name.
                staff = staff.Clone();
                staff.Rows.Add(employeeid, kaoqin.GetNameById(employeeid));
            }
            range = new[] { range[0], range[1], belrator_userkaoqinset.Text("@SignIn", Belrator_Signing.SignIn, 10), belrator_userkaoqinset.Text("@SignOut", Belrator_Signing.SignOut, 10) };
            // Punches for the whole range are loaded once and then filtered in memory per employee
            // and day; only SignIn and SignOut types are fetched.
            DataRow[] punches = util.GetResultBySql("select EmployeeID,Time,QianType from Belrator_Signing where Time>=@Begin and Time<@End and QianType in (@SignIn,@SignOut)", range)
                .Tables[0].Rows.Cast<DataRow>().ToArray();
            // Days after today are skipped even if end is later. begin must be at midnight, or the
            // calendar lookup and the day comparison below never match.
            for (DateTime day = begin; day <= end && day <= DateTime.Today; day = day.AddDays(1))
            {
                string type;
                // A calendar entry decides on its own: WorkDay means working and any other type
                // means off. Without an entry, the weekday is mapped Monday=1 through Sunday=7, so
                // Sunday gives (0+6)%7+1 = 7, and that digit is looked up in KaoqinWeeks; for
                // example, "12345" means Monday to Friday.
                bool work = calendar.TryGetValue(day, out type) ? type == WlgjDAL.Belrator_UserKaoQin.WorkDay
                    : weeks.Contains(((int)day.DayOfWeek + 6) % 7 + 1 + "");
                foreach (DataRow man in staff.Rows)
                {
                    if (!work)
                    {
                        continue;
                    }
                    // Employee ids are compared without regard to case.
                    DataRow[] own = punches.Where(p => string.Equals(Convert.ToString(p[0]), Convert.ToString(man[0]), StringComparison.OrdinalIgnoreCase) && ((DateTime)p[1]).Date == day).ToArray();
                    // The earliest punch-in and the latest punch-out of the day are used; each is
                    // null when there is none.
                    DateTime? signIn = own.Where(p => Convert.ToString(p[2]) == Belrator_Signing.SignIn).Select(p => (DateTime?)p[1]).Min();
                    DateTime? signOut = own.Where(p => Convert.ToString(p[2]) == Belrator_Signing.SignOut).Select(p => (DateTime?)p[1]).Max();
                    // Absent means no punch of either type that day; such a day gets Absent 1 and
                    // Late and Early 0. The times are compared strictly: with a 09:10 limit,
                    // 09:10:00 is on time and 09:10:01 is late. Overtime needs a punch-out past
                    // the limit.
                    bool absent = own.Length == 0;
                    days.Rows.Add(man[0], man[1], day.ToString("yyyy-MM-dd"), signIn?.ToString("HH:mm:ss"), signOut?.ToString("HH:mm:ss"),
                        !absent && (signIn == null || signIn.Value.TimeOfDay > late) ? 1 : 0,
                        !absent && (signOut == null || signOut.Value.TimeOfDay < early) ? 1 : 0,
                        absent ? 1 : 0,
                        signOut != null && signOut.Value.TimeOfDay > over ? 1 : 0);
                }
            }
            return days;
        }

        /// <summary>
        /// 月考勤统计 (month "yyyy-MM"): EmployeeID, EmployeeName, WorkDays, Late, Early, Absent, Overtime
        /// </summary>
        public DataTable GetAttendanceData(string month, string employeeid)
        {
            DataTable days = GetNewAttendanceData(month, employeeid);
            DataTable counts = new DataTable();
            counts.Columns.Add("EmployeeID");
            counts.Columns.Add("EmployeeName");
            foreach (string name in "WorkDays,Late,Early,Absent,Overtime".Split(','))
            {
                counts.Columns.Add(name, typeof(int));
            }
            foreach (IGrouping<string, DataRow> man in days.Rows.Cast<DataRow>().GroupBy(r => Convert.ToString(r["EmployeeID"])))
            {
                // WorkDays is the number of day rows, which counts working days up to today. The
                // name comes from the first row, and employees with no rows are left out.
                counts.Rows.Add(man.Key, man.First()["EmployeeName"], man.Count(), man.Sum(r => (int)r["Late"]), man.Sum(r => (int)r["Early"]),
                    man.Sum(r => (int)r["Absent"]), man.Sum(r => (int)r["Overtime"]));
            }
            return counts;
        }

        /// <summary>
        /// 月考勤明细 (month "yyyy-MM"), a row a working day
        /// </summary>
        public DataTable GetNewAttendanceData(string month, string employeeid)
        {
            DateTime first = Month(month);
            // The range runs from the first to the last day of the month; the last day is the
            // first of the next month less one day.
            return Days(employeeid, first, first.AddMonths(1).AddDays(-1));
        }

        /// <summary>
        /// 某人一段时间的考勤明细
        /// </summary>
        public DataTable GetNewAttendanceDataByLoginid(string loginid, string begindate, string enddate)
        {
            // Date removes any time part, as the midnight rule in Days requires.
            return Days(loginid, DateTime.Parse(begindate).Date, DateTime.Parse(enddate).Date);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The next number is max(Nub)+1, and 1 on an empty table.
            return Convert.ToInt32(util.GetResultBySql("select isnull(max(Nub),0)+1 from Belrator_SignCount").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 月考勤异常: the days late, early or absent
        /// </summary>
        public DataTable GetYCAttendanceData(string month, string employeeid)
        {
            DataTable days = GetNewAttendanceData(month, employeeid);
            // Select returns a separate array, so removing rows from the table while looping is
            // allowed. Days with only overtime are removed too.
            foreach (DataRow row in days.Select("Late=0 and Early=0 and Absent=0"))
            {
                days.Rows.Remove(row);
            }
            return days;
        }

        /// <summary>
        /// 一段时间的统计记录; employeeid "" for all
        /// </summary>
        public DataTable GetTable(string starttime, string endtime, string employeeid)
        {
            // An empty employeeid matches every employee; Time is limited by the two day-bound
            // parameters.
            return util.GetResultBySql("select * from Belrator_SignCount where (@EmployeeID='' or EmployeeID=@EmployeeID) and Time>=@Begin and Time<@End order by Time,EmployeeID",
                belrator_userkaoqinset.Text("@EmployeeID", employeeid), Belrator_Signing.Day("@Begin", starttime, 0), Belrator_Signing.Day("@End", endtime, 1)).Tables[0];
        }

        /// <summary>
        /// condition is inserted into the text as written, and both callers pass fixed text. Rows
        /// are counted per employee, and max() picks one name when the stored names differ.
        /// </summary>
        private static DataTable CountSigns(string condition, string column, string starttime, string endtime, string employeeid, string zt)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select EmployeeID,max(EmployeeName) as EmployeeName,count(*) as " + column + " from Belrator_Signing ");
            strSql.Append("where (@EmployeeID='' or EmployeeID=@EmployeeID) and Time>=@Begin and Time<@End and " + condition + " group by EmployeeID order by EmployeeID");
            return util.GetResultBySql(strSql.ToString(), belrator_userkaoqinset.Text("@EmployeeID", employeeid), belrator_userkaoqinset.Text("@QianType", zt, 10),
                Belrator_Signing.Day("@Begin", starttime, 0), Belrator_Signing.Day("@End", endtime, 1)).Tables[0];
        }

        /// <summary>
        /// 每人签到次数; zt is a QianType, "" for all
        /// </summary>
        public DataTable GetQIanCount(string starttime, string endtime, string employeeid, string zt)
        {
            // An empty zt counts punches of every QianType.
            return CountSigns("(@QianType='' or QianType=@QianType)", "QianNum", starttime, endtime, employeeid, zt);
        }

        /// <summary>
        /// 每人签退(离开客户)次数
        /// </summary>
        public DataTable GetendQIanCount(string starttime, string endtime, string employeeid)
        {
            // Counts only punches whose Endtime is filled in; QianType is not filtered.
            return CountSigns("Endtime is not null", "EndNum", starttime, endtime, employeeid, "");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Nub)
        {
            // Exists goes through GetList with a @Nub parameter and checks whether any row came
            // back.
            return GetList("Nub=@Nub", Belrator_Signing.NubParameter(Nub)).Tables[0].Rows.Count > 0;
        }

        private static SqlParameter[] ModelParameters(Model.Belrator_SignCount model)
        {
            string[] values = { model.EmployeeID, model.EmployeeName, model.DepartmentID, model.DepartmentName, model.Time, model.Comment,
                model.obligate, model.obligate1, model.obligate2, model.obligate3, model.obligate4, model.obligate5, model.obligate6 };
            List<SqlParameter> parameters = new List<SqlParameter>();
            string[] names = Columns.Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                parameters.Add(belrator_userkaoqinset.Text("@" + names[i], values[i], 200));
            }
            parameters[4] = new SqlParameter("@Time", SqlDbType.DateTime);
            // Empty Time is stored as NULL; any other value must be text DateTime.Parse can read,
            // or this throws.
            parameters[4].Value = string.IsNullOrEmpty(model.Time) ? (object)DBNull.Value : DateTime.Parse(model.Time);
            SqlParameter nub = new SqlParameter("@Nub", SqlDbType.Int);
            nub.Value = model.Nub;
            parameters.Add(nub);
            return parameters.ToArray();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.Belrator_SignCount model)
        {
            StringBuilder strSql = new StringBuilder();
            // The same Replace trick turns the column list into the matching parameter list.
            strSql.Append("insert into Belrator_SignCount(" + Columns + ") values (@" + Columns.Replace(",", ",@") + ");");
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(util.GetResultBySql(strSql.ToString(), ModelParameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Belrator_SignCount model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_SignCount set ");
            // Produces name=@name for every column; the statement ends with xiwamaxtime stamped
            // from the server clock, which closes the list of assignments.
            foreach (string name in Columns.Split(','))
            {
                strSql.Append(name + "=@" + name + ",");
            }
            strSql.Append("xiwamaxtime=getdate() where Nub=@Nub");
            return util.FastSql(strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Nub)
        {
            // A single Nub is handed to DeleteList as a one-item list.
            return DeleteList(Nub.ToString());
        }

        /// <summary>
        /// 批量删除数据 (Nublist: "1,2,3")
        /// </summary>
        public bool DeleteList(string Nublist)
        {
            return util.FastSql("delete from Belrator_SignCount where Nub in (" + Belrator_Signing.IdList(Nublist) + ")") > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_SignCount GetModel(int Nub)
        {
            DataTable dt = GetList("Nub=@Nub", Belrator_Signing.NubParameter(Nub)).Tables[0];
            return dt.Rows.Count > 0 ? DataRowToModel(dt.Rows[0]) : null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_SignCount DataRowToModel(DataRow row)
        {
            Model.Belrator_SignCount model = new Model.Belrator_SignCount();
            // Unlike Belrator_Plan, DBNull becomes null rather than "". DateTime cells use the
            // same format that ModelParameters parses back.
            Func<string, string> v = name => row[name] == DBNull.Value ? null : row[name] is DateTime ? ((DateTime)row[name]).ToString("yyyy-MM-dd HH:mm:ss") : row[name].ToString();
            model.Nub = Convert.ToInt32(row["Nub"]);
            model.EmployeeID = v("EmployeeID");
            model.EmployeeName = v("EmployeeName");
            model.DepartmentID = v("DepartmentID");
            model.DepartmentName = v("DepartmentName");
            model.Time = v("Time");
            model.Comment = v("Comment");
            model.obligate = v("obligate");
            model.obligate1 = v("obligate1");
            model.obligate2 = v("obligate2");
            model.obligate3 = v("obligate3");
            model.obligate4 = v("obligate4");
            model.obligate5 = v("obligate5");
            model.obligate6 = v("obligate6");
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, params SqlParameter[] parameters)
        {
            // Nub is selected in addition to Columns because DataRowToModel reads it. Blank
            // strWhere means every row, in no set order.
            return util.GetResultBySql("select Nub," + Columns + " from Belrator_SignCount " + (strWhere.Trim() != "" ? " where " + strWhere : ""), parameters);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return Belrator_Signing.RecordCount("Belrator_SignCount", strWhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return Belrator_Signing.ListByPage("Belrator_SignCount", strWhere, orderby, startIndex, endIndex);
        }
    }
}
