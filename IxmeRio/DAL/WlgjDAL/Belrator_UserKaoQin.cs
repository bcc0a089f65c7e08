using System;
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 考勤日历: the days of belrator_userkaoqindate (typee DayOff or WorkDay) and the working
    /// weekdays (KaoqinWeeks) of the settings in RenrevexDAL.belrator_userkaoqinset.
    /// </summary>
    public class Belrator_UserKaoQin
    {
        public const string DayOff = "0", WorkDay = "1";

        public Belrator_UserKaoQin()
        { }

        private static SqlParameter Date(string date)
        {
            SqlParameter parameter = new SqlParameter("@KaoqinDate", SqlDbType.DateTime);
            parameter.Value = DateTime.Parse(date).Date;
            return parameter;
        }

        private static SqlParameter Text(string name, string value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, 10);
            parameter.Value = value ?? "";
            return parameter;
        }

        /// <summary>
        /// 某月 (month "yyyy-MM") 某类的日子
        /// </summary>
        public DataTable GETdAY(string TYPE, string month)
        {
            return util.GetResultBySql("select KaoqinDate,typee from belrator_userkaoqindate where typee=@typee and convert(varchar(7),KaoqinDate,120)=@month order by KaoqinDate",
                Text("@typee", TYPE), Text("@month", DateTime.Parse(month).ToString("yyyy-MM"))).Tables[0];
        }

        /// <summary>
        /// 考勤周期: the working weekdays, "" before the settings are saved
        /// </summary>
        public string GetZHOUQI()
        {
            DataTable dt = util.GetResultBySql("select KaoqinWeeks from belrator_userkaoqinset").Tables[0];
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]) : "";
        }

        /// <summary>
        /// 是否工作的星期 (weeks: 1 Monday to 7 Sunday)
        /// </summary>
        public bool ifweeks(string weeks)
        {
            return GetZHOUQI().Contains(weeks) && weeks.Trim() != "";
        }

        /// <summary>
        /// 删除考勤日历的一天
        /// </summary>
        public bool delete(string date, string type)
        {
            return util.FastSql("delete from belrator_userkaoqindate where KaoqinDate=@KaoqinDate and typee=@typee", Date(date), Text("@typee", type)) > 0;
        }

        private static bool IsDay(string date, string type)
        {
            return util.GetResultBySql("select Num from belrator_userkaoqindate where KaoqinDate=@KaoqinDate and typee=@typee", Date(date), Text("@typee", type)).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 是否休息日 (a date)
        /// </summary>
        public bool ifdate(string weeks)
        {
            return IsDay(weeks, DayOff);
        }

        /// <summary>
        /// 是否加班(上班)日 (a date)
        /// </summary>
        public bool ifdatejiaban(string weeks)
        {
            return IsDay(weeks, WorkDay);
        }
    }
}
