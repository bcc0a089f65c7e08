/*
 * Keeps the attendance setup in three tables, a single settings row, a calendar of dated day types
 * and the list of staff who take part, and reads the sign-in punches from Belrator_Signing. The
 * settings row is created by the first insertdata and read back through Getdataset, which GetaDD
 * uses and whose Num the coordinate Update expects. The calendar and the staff list are replaced
 * by clearing them with the delete methods and then inserting one row per day or person. Text
 * parameters come from the Text helper, which is internal and so also open to other classes in the
 * assembly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 考勤设置: the one settings row of belrator_userkaoqinset (working weekdays "1,2,3,4,5" with
    /// Monday 1 and Sunday 7, hours "09:00"/"18:00", grace and overtime minutes, company address,
    /// coordinates and range), the work calendar belrator_userkaoqindate and the staff list
    /// belrator_userkaoqinloginid; the punches are the sign-in records (Belrator_Signing).
    /// </summary>
    public class belrator_userkaoqinset
    {
        public belrator_userkaoqinset()
        { }

        /// <summary>
        /// Makes an NVarChar parameter of the given size, 50 by default; a null value is sent as ""
        /// so the column gets an empty string rather than NULL.
        /// </summary>
        internal static SqlParameter Text(string name, object value, int size = 50)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, size);
            parameter.Value = value ?? "";
            return parameter;
        }

        /// <summary>
        /// 保存考勤设置 (the company coordinates stay)
        /// </summary>
        public bool insertdata(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string Kaoqinrange, string ifPhoto)
        {
            StringBuilder strSql = new StringBuilder();
            // The blank row is inserted only when the table is empty, so the update that follows
            // always has a row to change; that update has no where clause and writes every row.
            // Longitude and Latitude are not in the set list, so saved coordinates survive.
            strSql.Append("if not exists (select * from belrator_userkaoqinset) insert into belrator_userkaoqinset(KaoqinWeeks) values ('');");
            strSql.Append("update belrator_userkaoqinset set KaoqinWeeks=@KaoqinWeeks,KaoqinBeginTime=@KaoqinBeginTime,KaoqinEndTime=@KaoqinEndTime,");
            strSql.Append("KaoqinLAteTime=@KaoqinLAteTime,KaoqinLAteTime2=@KaoqinLAteTime2,KaoqinoverTime=@KaoqinoverTime,KaoqinoverTime2=@KaoqinoverTime2,");
            strSql.Append("Kaoqincompanyaddress=@Kaoqincompanyaddress,Kaoqinrange=@Kaoqinrange,ifPhoto=@ifPhoto,xiwamaxtime=getdate()");
            // Times and minute values go as text of at most 10 characters, such as "09:00", and
            // ifPhoto as a single character.
            SqlParameter[] parameters = {
                    Text("@KaoqinWeeks", KaoqinWeeks),
                    Text("@KaoqinBeginTime", KaoqinBeginTime, 10),
                    Text("@KaoqinEndTime", KaoqinEndTime, 10),
                    Text("@KaoqinLAteTime", KaoqinLAteTime, 10),
                    Text("@KaoqinLAteTime2", KaoqinLAteTime2, 10),
                    Text("@KaoqinoverTime", KaoqinoverTime, 10),
                    Text("@KaoqinoverTime2", KaoqinoverTime2, 10),
                    Text("@Kaoqincompanyaddress", Kaoqincompanyaddress, 200),
                    Text("@Kaoqinrange", Kaoqinrange, 20),
                    Text("@ifPhoto", ifPhoto, 1)};
            return util.FastSql(strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 清空考勤人员
        /// </summary>
        public bool deletetdataloginid()
        {
            // The test is >= 0, so clearing an already empty list still returns true.
            return util.FastSql("delete from belrator_userkaoqinloginid") >= 0;
        }

        /// <summary>
        /// 公司地址, "" before the settings are saved
        /// </summary>
        public string GetaDD()
        {
            DataTable dt = Getdataset();
            // Only the first row is read.
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0]["Kaoqincompanyaddress"]) : "";
        }

        /// <summary>
        /// 清空考勤日历
        /// </summary>
        public bool deletetdatadate()
        {
            // Like the staff list, an already empty calendar still gives true.
            return util.FastSql("delete from belrator_userkaoqindate") >= 0;
        }

        /// <summary>
        /// 增加考勤日历的一天 (typee: WlgjDAL.Belrator_UserKaoQin.DayOff or WorkDay)
        /// </summary>
        public bool insertdatadate(string KaoqinDate, string typee)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@KaoqinDate", SqlDbType.DateTime),
                    Text("@typee", typee, 10)};
            // DateTime.Parse uses the current culture and throws on text it cannot read; .Date
            // drops the time, so a value at 14:30 is stored at midnight.
            parameters[0].Value = DateTime.Parse(KaoqinDate).Date;
            // Nothing stops the same day being inserted twice; it then appears in two rows.
            return util.FastSql("insert into belrator_userkaoqindate(KaoqinDate,typee) values (@KaoqinDate,@typee)", parameters) > 0;
        }

        /// <summary>
        /// 考勤日历
        /// </summary>
        public DataTable Getdatadate()
        {
            return util.GetResultBySql("select Num,KaoqinDate,typee from belrator_userkaoqindate order by KaoqinDate").Tables[0];
        }

        /// <summary>
        /// 增加考勤人员
        /// </summary>
        public bool insertdataloginid(string loginid, string loginanem)
        {
            // Neither loginid nor name is checked for duplicates before the insert.
            return util.FastSql("insert into belrator_userkaoqinloginid(loginid,loginname) values (@loginid,@loginname)",
                Text("@loginid", loginid), Text("@loginname", loginanem)) > 0;
        }

        /// <summary>
        /// 考勤人员
        /// </summary>
        public DataTable GetLoginid()
        {
            return util.GetResultBySql("select loginid,loginname from belrator_userkaoqinloginid order by loginid").Tables[0];
        }

        /// <summary>
        /// 考勤设置
        /// </summary>
        public DataTable Getdataset()
        {
            return util.GetResultBySql("select * from belrator_userkaoqinset").Tables[0];
        }

        /// <summary>
        /// 公司坐标: btypeid is the Num of the settings row
        /// </summary>
        public bool Update(string btypeid, string Longitude, string Latitude)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Num", SqlDbType.Int),
                    Text("@Longitude", Longitude, 20),
                    Text("@Latitude", Latitude, 20)};
            // int.Parse throws when btypeid is not a whole number; the coordinates are stored as
            // text of up to 20 characters.
            parameters[0].Value = int.Parse(btypeid);
            return util.FastSql("update belrator_userkaoqinset set Longitude=@Longitude,Latitude=@Latitude,xiwamaxtime=getdate() where Num=@Num", parameters) > 0;
        }

        /// <summary>
        /// 本年某月的考勤日历
        /// </summary>
        public DataTable GetMonthdate(int aMonth)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Month", SqlDbType.Int)};
            parameters[0].Value = aMonth;
            // The year is the database server's current year; a month outside 1 to 12 matches no
            // row and gives an empty table.
            return util.GetResultBySql("select Num,KaoqinDate,typee from belrator_userkaoqindate where month(KaoqinDate)=@Month and year(KaoqinDate)=year(getdate()) order by KaoqinDate", parameters).Tables[0];
        }

        /// <summary>
        /// 考勤人员的姓名, "" when the login is not on the list
        /// </summary>
        public string GetNameById(string aLoginID)
        {
            DataTable dt = util.GetResultBySql("select loginname from belrator_userkaoqinloginid where loginid=@loginid", Text("@loginid", aLoginID)).Tables[0];
            // When a login appears more than once, the first returned name is used.
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]) : "";
        }

        /// <summary>
        /// 某人某天的签到照片; aFlag is the QianType of the punch
        /// </summary>
        public DataTable GetQDImageById(string aLoginID, string aQDate, string aFlag)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Nub,Time,Image1,Image2,Image3 from Belrator_Signing where EmployeeID=@EmployeeID and QianType=@QianType ");
            // Style 120 renders Time as yyyy-mm-dd hh:mi:ss, and varchar(10) keeps only the date
            // part, which is compared with aQDate formatted as yyyy-MM-dd, so every punch on that
            // day matches whatever its time.
            strSql.Append("and convert(varchar(10),Time,120)=@Day order by Time");
            return util.GetResultBySql(strSql.ToString(), Text("@EmployeeID", aLoginID), Text("@QianType", aFlag, 10),
                Text("@Day", DateTime.Parse(aQDate).ToString("yyyy-MM-dd"), 10)).Tables[0];
        }

        /// <summary>
        /// 某人一段时间的打卡; aType is a QianType, "" for all
        /// </summary>
        public DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Nub,EmployeeID,EmployeeName,Time,QianType,longitude,latitude,Address,Comment from Belrator_Signing ");
            // @QianType='' lets an empty type match all punches; the range includes @Begin and
            // excludes @End.
            strSql.Append("where EmployeeID=@EmployeeID and Time>=@Begin and Time<@End and (@QianType='' or QianType=@QianType) order by Time");
            return util.GetResultBySql(strSql.ToString(), Text("@EmployeeID", aLoginID), Text("@QianType", aType, 10),
                Belrator_Signing.Day("@Begin", aStrDate, 0), Belrator_Signing.Day("@End", aEndDate, 1)).Tables[0];
        }
    }
}
