using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_Signing, the phone's sign-in rows, the same rows the console reads
    /// (RenrevexDAL.Belrator_Signing): QianType SignIn (上班) and SignOut (下班) are punches, a row
    /// with a BtypeId a field sign-in at that customer (Endtime, BetweenTime and LeaveAddress on
    /// leaving); Belrator_SignCount holds a tally row an employee a day. A sign's day is the day of
    /// its Time, today when Time is empty; times between signs are whole minutes.
    /// </summary>
    public class Belrator_Signing
    {
        public const string SignIn = "1", SignOut = "2";
        private const string Columns = "EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,Endtime,QianType,OnLinetype,longitude,latitude,Address,Accuracy,Comment,BtypeId,BTypeName,Lodeid,LoadTime,BetweenTime,LeaveAddress,Mileage,DayMileage,obligate,obligate1,obligate2,obligate3";

        public Belrator_Signing()
        { }

        internal static SqlParameter Text(string name, object value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar, 200);
            parameter.Value = value ?? "";
            return parameter;
        }

        internal static SqlParameter Date(string name, DateTime value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.DateTime);
            parameter.Value = value;
            return parameter;
        }

        private static DateTime When(string Time)
        {
            return string.IsNullOrEmpty(Time) ? DateTime.Now : DateTime.Parse(Time);
        }

        /// <summary>
        /// The employee, and the day of Time as @Begin and @End
        /// </summary>
        internal static SqlParameter[] EmployeeDay(string EmployeeID, string Time, params SqlParameter[] more)
        {
            DateTime day = When(Time).Date;
            SqlParameter[] parameters = new SqlParameter[3 + more.Length];
            parameters[0] = Text("@EmployeeID", EmployeeID);
            parameters[1] = Date("@Begin", day);
            parameters[2] = Date("@End", day.AddDays(1));
            more.CopyTo(parameters, 3);
            return parameters;
        }

        private static DataTable Query(string DbName, string sql, params SqlParameter[] parameters)
        {
            return ManyDbUtil.GetResultBySql(DbName, sql, parameters).Tables[0];
        }

        /// <summary>
        /// A coordinate in radians; false when missing or "0.0" (无效)
        /// </summary>
        private static bool Coordinate(object text, out double value)
        {
            bool valid = double.TryParse(Convert.ToString(text), NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value != 0;
            value *= Math.PI / 180;
            return valid;
        }

        /// <summary>
        /// 两点间距离(米), "" when a coordinate is missing
        /// </summary>
        public static string Distance(object longitude, object latitude, object longitude2, object latitude2)
        {
            double x1, y1, x2, y2;
            if (!Coordinate(longitude, out x1) | !Coordinate(latitude, out y1) | !Coordinate(longitude2, out x2) | !Coordinate(latitude2, out y2))
            {
                return "";
            }
            double a = Math.Pow(Math.Sin((y2 - y1) / 2), 2) + Math.Cos(y1) * Math.Cos(y2) * Math.Pow(Math.Sin((x2 - x1) / 2), 2);
            return Math.Round(2 * 6378137 * Math.Asin(Math.Sqrt(a))).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet BelratorSigningGetList(string EditionName, string DbName, string strWhere)
        {
            return ManyDbUtil.GetResultBySql(DbName, "select Nub," + Columns + " from Belrator_Signing" + (strWhere.Trim() != "" ? " where " + strWhere : "") + " order by Time");
        }

        /// <summary>
        /// 某签到类型的数据列表
        /// </summary>
        public DataSet GetListBySignType(string EditionName, string DbName, string strWhere, string SignType)
        {
            return ManyDbUtil.GetResultBySql(DbName, "select Nub," + Columns + " from Belrator_Signing where QianType=@QianType" + (strWhere.Trim() != "" ? " and (" + strWhere + ")" : "") + " order by Time",
                Text("@QianType", SignType));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_Signing DataRowToModel(DataRow row)
        {
            Func<string, string> v = name => row[name] is DateTime ? ((DateTime)row[name]).ToString("yyyy-MM-dd HH:mm:ss") : row[name].ToString();
            return new Model.Belrator_Signing
            {
                EmployeeID = v("EmployeeID"), EmployeeName = v("EmployeeName"), DepartmentID = v("DepartmentID"), DepartmentName = v("DepartmentName"),
                Time = v("Time"), Endtime = v("Endtime"), QianType = v("QianType"), OnLinetype = v("OnLinetype"), longitude = v("longitude"),
                latitude = v("latitude"), Address = v("Address"), Accuracy = v("Accuracy"), Comment = v("Comment"), BtypeId = v("BtypeId"),
                BTypeName = v("BTypeName"), Lodeid = v("Lodeid"), LoadTime = v("LoadTime"), BetweenTime = v("BetweenTime"), LeaveAddress = v("LeaveAddress"),
                Mileage = v("Mileage"), DayMileage = v("DayMileage"), obligate = v("obligate"), obligate1 = v("obligate1"), obligate2 = v("obligate2"), obligate3 = v("obligate3")
            };
        }

        /// <summary>
        /// 得到外勤数据条数: the employee's signs on the day of Time, of QianType SomeID ("" for all)
        /// </summary>
        public int GetMaxId(string EditionName, string DbName, string EmployeeID, string Time, string SomeID)
        {
            return Convert.ToInt32(Query(DbName, "select count(1) from Belrator_Signing where EmployeeID=@EmployeeID and Time>=@Begin and Time<@End and (@QianType='' or QianType=@QianType)",
                EmployeeDay(EmployeeID, Time, Text("@QianType", SomeID))).Rows[0][0]);
        }

        /// <summary>
        /// 更新坐标打卡情况: obligate of the employee's tally row of the day
        /// </summary>
        public bool BelratorSignCountUpdate(string EditionName, string DbName, string EmployeeID, string Time, string obligate)
        {
            return ManyDbUtil.FastSql(DbName, "update Belrator_SignCount set obligate=@obligate,xiwamaxtime=getdate() where EmployeeID=@EmployeeID and Time>=@Begin and Time<@End",
                EmployeeDay(EmployeeID, Time, Text("@obligate", obligate))) > 0;
        }

        /// <summary>
        /// 增加一条数据, returns its Nub
        /// </summary>
        public int Belrator_SignCountAdd(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            string[] names = "EmployeeID,EmployeeName,DepartmentID,DepartmentName,Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6".Split(',');
            string[] values = { model.EmployeeID, model.EmployeeName, model.DepartmentID, model.DepartmentName, model.Comment, model.obligate, model.obligate1,
                model.obligate2, model.obligate3, model.obligate4, model.obligate5, model.obligate6 };
            SqlParameter[] parameters = new SqlParameter[names.Length + 1];
            for (int i = 0; i < names.Length; i++)
            {
                parameters[i] = Text("@" + names[i], values[i]);
            }
            parameters[names.Length] = Date("@Time", When(model.Time));
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_SignCount(" + string.Join(",", names) + ",Time) values (@" + string.Join(",@", names) + ",@Time);");
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(Query(DbName, strSql.ToString(), parameters).Rows[0][0]);
        }

        /// <summary>
        /// 是否存在该记录: the employee's tally row of the day
        /// </summary>
        public bool BelratorSignCountExists(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            return Query(DbName, "select Nub from Belrator_SignCount where EmployeeID=@EmployeeID and Time>=@Begin and Time<@End", EmployeeDay(model.EmployeeID, model.Time)).Rows.Count > 0;
        }

        /// <summary>
        /// 判断是否第一次上下班打卡: true when the employee has a sign of this QianType that day
        /// </summary>
        public bool TodayExists(string EditionName, string DbName, Model.Belrator_Signing Signing)
        {
            return GetMaxId(EditionName, DbName, Signing.EmployeeID, Signing.Time, Signing.QianType ?? "") > 0;
        }

        /// <summary>
        /// 离开客户: Endtime, BetweenTime and LeaveAddress of the employee's last open sign at the customer
        /// </summary>
        public bool AddBtypeSign(string EditionName, string DbName, string EtypeId, string BtypeId, string BetweenTime, string LeaveAddress)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Signing set Endtime=@Endtime,BetweenTime=@BetweenTime,LeaveAddress=@LeaveAddress,xiwamaxtime=getdate() ");
            strSql.Append("where Nub=(select max(Nub) from Belrator_Signing where EmployeeID=@EmployeeID and BtypeId=@BtypeId and Endtime is null)");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), Date("@Endtime", DateTime.Now), Text("@BetweenTime", BetweenTime), Text("@LeaveAddress", LeaveAddress),
                Text("@EmployeeID", EtypeId), Text("@BtypeId", BtypeId)) > 0;
        }

        private static string Minutes(DataTable dt, DateTime to)
        {
            return dt.Rows.Count > 0 ? ((int)(to - (DateTime)dt.Rows[0][0]).TotalMinutes).ToString() : "";
        }

        /// <summary>
        /// 得到时间差 (留守时间): minutes from the employee's open sign at the customer to the model's Time
        /// </summary>
        public string GetBetweenTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return Minutes(Query(DbName, "select top 1 Time from Belrator_Signing where EmployeeID=@EmployeeID and BtypeId=@BtypeId and Endtime is null and Time>=@Begin and Time<@End order by Nub desc",
                EmployeeDay(model.EmployeeID, model.Time, Text("@BtypeId", model.BtypeId))), When(model.Time));
        }

        /// <summary>
        /// 增加一条数据, returns its Nub
        /// </summary>
        public int BelratorSigningAdd(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            string[] values = { model.EmployeeID, model.EmployeeName, model.DepartmentID, model.DepartmentName, model.Time, model.Endtime, model.QianType,
                model.OnLinetype, model.longitude, model.latitude, model.Address, model.Accuracy, model.Comment, model.BtypeId, model.BTypeName,
                model.Lodeid, model.LoadTime, model.BetweenTime, model.LeaveAddress, model.Mileage, model.DayMileage,
                model.obligate, model.obligate1, model.obligate2, model.obligate3 };
            string[] names = Columns.Split(',');
            SqlParameter[] parameters = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                parameters[i] = Text("@" + names[i], values[i]);
            }
            parameters[4] = Date("@Time", When(model.Time));
            parameters[5] = new SqlParameter("@Endtime", SqlDbType.DateTime) { Value = string.IsNullOrEmpty(model.Endtime) ? (object)DBNull.Value : DateTime.Parse(model.Endtime) };
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_Signing(" + Columns + ") values (@" + Columns.Replace(",", ",@") + ");");
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(Query(DbName, strSql.ToString(), parameters).Rows[0][0]);
        }

        /// <summary>
        /// 得到时间 (路上时间): minutes from the employee's last sign before the model's Time that day (its Endtime once left)
        /// </summary>
        public string GetLoadTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return Minutes(Query(DbName, "select top 1 isnull(Endtime,Time) from Belrator_Signing where EmployeeID=@EmployeeID and Time>=@Begin and Time<@Time order by Time desc",
                EmployeeDay(model.EmployeeID, model.Time, Date("@Time", When(model.Time)))), When(model.Time));
        }

        /// <summary>
        /// 下班打卡: false without a clock-in that day; true, doing nothing, when the model's Time is
        /// more than 2 hours after the clock-in; else adds the model's row and gives false
        /// </summary>
        public bool TodayendtimeExists(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            DataTable dt = Query(DbName, "select min(Time) from Belrator_Signing where EmployeeID=@EmployeeID and QianType=@QianType and Time>=@Begin and Time<@End",
                EmployeeDay(model.EmployeeID, model.Time, Text("@QianType", SignIn)));
            if (dt.Rows[0][0] == DBNull.Value)
            {
                return false;
            }
            if (When(model.Time) > ((DateTime)dt.Rows[0][0]).AddHours(2))
            {
                return true;
            }
            BelratorSigningAdd(EditionName, DbName, model);
            return false;
        }

        /// <summary>
        /// 与客户的距离: {distance in metres, the customer's Longitude, Latitude}, all "" when the
        /// customer has no coordinates
        /// </summary>
        public string[] GetDstance(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            DataTable dt = Query(DbName, "select Longitude,Latitude from Belrator_Latitude where Btypeid=@Btypeid", Text("@Btypeid", model.BtypeId));
            double x, y;
            if (dt.Rows.Count == 0 || !Coordinate(dt.Rows[0][0], out x) || !Coordinate(dt.Rows[0][1], out y))
            {
                return new[] { "", "", "" };
            }
            return new[] { Distance(model.longitude, model.latitude, dt.Rows[0][0], dt.Rows[0][1]), dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString() };
        }

        /// <summary>
        /// 外勤签到统计: EmployeeID, EmployeeName, SignNum (signs at customers), BTypeNum (customers);
        /// LoginID and UserID each pick one employee, "" for all
        /// </summary>
        public DataTable GetSignTotalDatadal(string DbName, string EditionName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select EmployeeID,max(EmployeeName) as EmployeeName,count(*) as SignNum,count(distinct BtypeId) as BTypeNum from Belrator_Signing ");
            strSql.Append("where isnull(BtypeId,'')<>'' and Time>=@Begin and Time<@End and (@LoginID='' or EmployeeID=@LoginID) and (@UserID='' or EmployeeID=@UserID) ");
            strSql.Append("group by EmployeeID order by EmployeeID");
            return Query(DbName, strSql.ToString(), Date("@Begin", DateTime.Parse(BeginDate).Date), Date("@End", DateTime.Parse(EndDate).Date.AddDays(1)),
                Text("@LoginID", LoginID), Text("@UserID", UserID));
        }
    }
}
