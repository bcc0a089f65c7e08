/*
 * Reads and writes attendance punches in Belrator_Signing and rates each one against the first row
 * of belrator_userkaoqinset. GetUserKaoQinList loads the punches in the range, folds them into one
 * KaoQinData per employee and day, and then filters by state; GetUserKaoQinState reuses it to get
 * today's single row. SubmitUserKaoQin inserts a punch stamped with this server's clock and rates
 * it with the same PunchState. SubmitKaoQinSay changes the remark of one punch, matched by Nub,
 * employee, type and day. SQL parameters come from the Text, Date and EmployeeDay helpers of
 * Belrator_Signing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using KCUtil;
using Model.JsonClass;
using Sign = DBUtility.PhoneInterface.Belrator_Signing;
using KaoQinData = BLL.Interface.Belrator_UserKaoQin.GetUserKaoQinStateAllData;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:考勤 from the phone. A punch is a Belrator_Signing row of QianType SignIn or
    /// SignOut (the rows the console's attendance statistics count), with its place, distance,
    /// photos and remark (Comment). Against the settings of belrator_userkaoqinset a clock-in after
    /// KaoqinBeginTime plus KaoqinLAteTime minutes is late, a clock-out before KaoqinEndTime less
    /// KaoqinLAteTime2 minutes early; without settings every punch is normal. A day shows its
    /// first clock-in and its last clock-out.
    /// </summary>
    public class Belrator_UserKaoQin
    {
        public const string Normal = "正常", Late = "迟到", Early = "早退";

        public Belrator_UserKaoQin()
        { }

        /// <summary>
        /// Shifts a time-of-day column by a grace period in minutes, with sign choosing the
        /// direction. For example, "09:00" with 10 and sign 1 gives 09:10, and "18:00" with 15 and
        /// sign -1 gives 17:45. A blank or non-numeric grace counts as 0.
        /// </summary>
        private static TimeSpan Clock(DataRow set, string column, string minutes, int sign)
        {
            int add;
            int.TryParse(Convert.ToString(set[minutes]), out add);
            return TimeSpan.Parse(Convert.ToString(set[column])).Add(TimeSpan.FromMinutes(sign * add));
        }

        /// <summary>
        /// Only the first settings row is used, and any SignType other than SignIn is rated as a
        /// clock-out. The comparisons are strict, so a clock-in at exactly 09:10:00 against a 09:10
        /// limit is Normal, while 09:10:01 is Late.
        /// </summary>
        private static string PunchState(DataTable set, string SignType, DateTime time)
        {
            if (set.Rows.Count == 0)
            {
                return Normal;
            }
            if (SignType == Sign.SignIn)
            {
                return time.TimeOfDay > Clock(set.Rows[0], "KaoqinBeginTime", "KaoqinLAteTime", 1) ? Late : Normal;
            }
            return time.TimeOfDay < Clock(set.Rows[0], "KaoqinEndTime", "KaoqinLAteTime2", -1) ? Early : Normal;
        }

        /// <summary>
        /// The whole table is read with no filter, and PunchState looks only at its first row.
        /// </summary>
        private static DataTable Settings(string DbName)
        {
            return ManyDbUtil.GetResultBySql(DbName, "select KaoqinBeginTime,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2 from belrator_userkaoqinset").Tables[0];
        }

        /// <summary>
        /// 考勤明细 from BeginDate to EndDate, a row a user and day with punches: OneSelf "1" shows
        /// LoginID's own, else UseID's ("" for everyone); State ("" for all) keeps the days with a
        /// punch of that state
        /// </summary>
        public List<KaoQinData> GetUserKaoQinList(string DbName, string LoginID, string BeginDate, string EndDate, string OneSelf, string UseID, string State)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Nub,EmployeeID,EmployeeName,Time,QianType,longitude,latitude,Address,Comment,Image1,Image2,Image3 from Belrator_Signing ");
            // An empty @EmployeeID matches every employee. Ordering by EmployeeID and then Time is
            // what lets the loop below group rows by comparing each one only with the last entry.
            strSql.Append("where (@EmployeeID='' or EmployeeID=@EmployeeID) and QianType in (@SignIn,@SignOut) and Time>=@Begin and Time<@End order by EmployeeID,Time");
            DataTable set = Settings(DbName);
            // @End is midnight after EndDate, so punches from the whole of EndDate are included.
            // OneSelf "1" uses LoginID; any other value uses UseID.
            DataTable dt = ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), Sign.Text("@EmployeeID", OneSelf == "1" ? LoginID : UseID), Sign.Text("@SignIn", Sign.SignIn),
                Sign.Text("@SignOut", Sign.SignOut), Sign.Date("@Begin", DateTime.Parse(BeginDate).Date), Sign.Date("@End", DateTime.Parse(EndDate).Date.AddDays(1))).Tables[0];
            List<KaoQinData> list = new List<KaoQinData>();
            foreach (DataRow row in dt.Rows)
            {
                DateTime time = (DateTime)row["Time"];
                // A new entry starts whenever the employee or the calendar date differs from the
                // previous row's.
                KaoQinData day = list.LastOrDefault();
                if (day == null || day.LoginID != row["EmployeeID"].ToString() || day.Date != time.ToString("yyyy-MM-dd"))
                {
                    // DayOfWeek counts Sunday as 0, so it indexes 日, and Monday gives 星期一.
                    day = new KaoQinData { LoginID = row["EmployeeID"].ToString(), LoginName = row["EmployeeName"].ToString(), Date = time.ToString("yyyy-MM-dd"), Week = "星期" + "日一二三四五六"[(int)time.DayOfWeek] };
                    list.Add(day);
                }
                string type = row["QianType"].ToString();
                // The ten values are in the order that the SignIn and SignOut fields are assigned
                // below.
                string[] v = { row["Nub"].ToString(), time.ToString("HH:mm:ss"), PunchState(set, type, time), row["longitude"].ToString(), row["latitude"].ToString(),
                    row["Address"].ToString(), row["Comment"].ToString(), row["Image1"].ToString(), row["Image2"].ToString(), row["Image3"].ToString() };
                // Each later clock-out overwrites the one before, so the day keeps its last
                // clock-out. A clock-in is stored only while SingInID is still empty, so the first
                // one stays.
                if (type == Sign.SignOut)
                {
                    day.SignOutID = v[0]; day.SignOutTimer = v[1]; day.SignOutState = v[2]; day.SignOutLongitude = v[3]; day.SignOutLatitude = v[4];
                    day.SignOutAddress = v[5]; day.SignOutSay = v[6]; day.SignOutImage1 = v[7]; day.SignOutImage2 = v[8]; day.SignOutImage3 = v[9];
                }
                else if (day.SingInID == "")
                {
                    day.SingInID = v[0]; day.SignInTimer = v[1]; day.SignInState = v[2]; day.SignInLongitude = v[3]; day.SignInLatitude = v[4];
                    day.SignInAddress = v[5]; day.SignInSay = v[6]; day.SignInImage1 = v[7]; day.SignInImage2 = v[8]; day.SignInImage3 = v[9];
                }
            }
            // An empty State keeps every day. Otherwise a day stays if either punch has that
            // state, so a filter on Late keeps a day with a late clock-in and a normal clock-out.
            return list.Where(day => State == "" || day.SignInState == State || day.SignOutState == State).ToList();
        }

        /// <summary>
        /// Photo values are nvarchar(max), unlike the 200-character Text parameters, and null
        /// becomes "".
        /// </summary>
        private static SqlParameter Image(string name, string value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, -1);
            parameter.Value = value ?? "";
            return parameter;
        }

        /// <summary>
        /// 考勤打卡 now, SignType SignIn or SignOut; the name is the login user's
        /// </summary>
        public List<ReturnList> SubmitUserKaoQin(string DbName, string EditionName, string LoginID, string SignType, string Longitude, string Latitude, string Address, string Distance, string Image1, string Image2, string Image3, string SAY, string PhoneNum)
        {
            // A single timestamp is both stored and returned, so the saved Time, the returned
            // Timer and the returned State agree.
            DateTime now = DateTime.Now;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_Signing(EmployeeID,EmployeeName,Time,QianType,longitude,latitude,Address,Distance,Image1,Image2,Image3,Comment) ");
            // An aggregate without GROUP BY yields exactly one row, so the punch is inserted even
            // when no Belrator_User row matches LoginID; the name is then NULL.
            strSql.Append("select @LoginID,max(LoginName),@Time,@SignType,@Longitude,@Latitude,@Address,@Distance,@Image1,@Image2,@Image3,@SAY from Belrator_User where LoginId=@LoginID;");
            strSql.Append("select @@IDENTITY");
            DataTable dt = ManyDbUtil.GetResultBySql(DbName, strSql.ToString(), Sign.Text("@LoginID", LoginID), Sign.Date("@Time", now), Sign.Text("@SignType", SignType),
                Sign.Text("@Longitude", Longitude), Sign.Text("@Latitude", Latitude), Sign.Text("@Address", Address), Sign.Text("@Distance", Distance),
                Image("@Image1", Image1), Image("@Image2", Image2), Image("@Image3", Image3), Sign.Text("@SAY", SAY)).Tables[0];
            // Result is "1" whenever the insert returns. The state is computed after the insert,
            // from settings read again.
            return new List<ReturnList> { new ReturnList { Result = "1", SignID = Convert.ToInt32(dt.Rows[0][0]).ToString(), Timer = now.ToString("HH:mm:ss"), State = PunchState(Settings(DbName), SignType, now) } };
        }

        /// <summary>
        /// 考勤说明: the remark of LoginID's punch SignID of SignType on Date
        /// </summary>
        public List<ReturnList> SubmitKaoQinSay(string DbName, string LoginID, string SignType, string SignID, string Say, string Date)
        {
            SqlParameter nub = new SqlParameter("@Nub", SqlDbType.Int);
            // int.Parse throws when SignID is not a whole number.
            nub.Value = int.Parse(SignID);
            // EmployeeDay adds @EmployeeID, @Begin and @End, taking the day from Date, or today
            // when Date is empty. Nub, type, employee and day must all match, or nothing changes.
            int rows = ManyDbUtil.FastSql(DbName, "update Belrator_Signing set Comment=@Say,xiwamaxtime=getdate() where Nub=@Nub and EmployeeID=@EmployeeID and QianType=@QianType and Time>=@Begin and Time<@End",
                Sign.EmployeeDay(LoginID, Date, nub, Sign.Text("@QianType", SignType), Sign.Text("@Say", Say)));
            // "1" means at least one row changed, and "0" means no punch matched.
            return new List<ReturnList> { new ReturnList { Result = rows > 0 ? "1" : "0", SignID = SignID } };
        }

        /// <summary>
        /// 今天的考勤状态, one row ("" before any punch)
        /// </summary>
        public List<BLL.Interface.Belrator_UserKaoQin.GetUserKaoQinStateData> GetUserKaoQinState(string DbName, string LoginID)
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // One employee over a single day yields at most one entry. With no punch today, an
            // empty KaoQinData stands in for it.
            KaoQinData day = GetUserKaoQinList(DbName, LoginID, today, today, "1", "", "").FirstOrDefault() ?? new KaoQinData();
            return new List<BLL.Interface.Belrator_UserKaoQin.GetUserKaoQinStateData>
            {
                new BLL.Interface.Belrator_UserKaoQin.GetUserKaoQinStateData
                {
                    // The model's SingInID field feeds SignIn.
                    SignIn = day.SingInID, SignInState = day.SignInState, SignInTimer = day.SignInTimer, SignInSay = day.SignInSay,
                    SignOut = day.SignOutID, SignOutState = day.SignOutState, SignOutTimer = day.SignOutTimer, SignOutSay = day.SignOutSay
                }
            };
        }
    }
}
