using System;
using System.Data;
using System.Text;
using Maticsoft.Common;
using Sign = DBUtility.PhoneInterface.Belrator_Signing;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:客户签到记录报表, the sign-ins at customers (Belrator_Signing rows with a BtypeId)
    /// with their route name and the distance from the customer's coordinates (Belrator_Latitude)
    /// </summary>
    public class GetBtypeSignData
    {
        public GetBtypeSignData()
        { }

        /// <summary>
        /// 客户签到记录 from starttime to endtime (whole days); EtypeId, BtypeId and loginid, each ""
        /// for all, pick the employee and the customer; CountNub rows are skipped (a page at a time)
        /// </summary>
        public DataTable GetTableByData(string DbName, string EditionName, string starttime, string endtime, string EtypeId, string BtypeId, string CountNub, string loginid)
        {
            int pageStart;
            int.TryParse(CountNub, out pageStart);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select convert(varchar(10),s.Time,120) as SignDate,l.FullName as LodeName,s.BTypeName,s.EmployeeName,convert(varchar(19),s.Time,120) as StartTime,convert(varchar(19),s.Endtime,120) as EndTime,s.BetweenTime,s.LoadTime,s.Address,");
            strSql.Append("s.longitude,s.latitude,s.BtypeId,s.LeaveAddress,s.Mileage,s.DayMileage,g.Longitude as BtypeLongitude,g.Latitude as BtypeLatitude from Belrator_Signing s ");
            strSql.Append("left join Belrator_BtypeLode l on cast(l.Num as nvarchar(50))=s.Lodeid left join Belrator_Latitude g on g.Btypeid=s.BtypeId ");
            strSql.Append("where isnull(s.BtypeId,'')<>'' and s.Time>=@Begin and s.Time<@End and (@EtypeId='' or s.EmployeeID=@EtypeId) ");
            strSql.AppendFormat("and (@BtypeId='' or s.BtypeId=@BtypeId) and (@loginid='' or s.EmployeeID=@loginid) initemtotal by s.Nub itemorder by s.Time limit {0},pagesize", pageStart);
            sv_method om = new sv_method("", "", new string[] { "0" });
            DataTable dt = (om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, Sign.Date("@Begin", DateTime.Parse(starttime).Date), Sign.Date("@End", DateTime.Parse(endtime).Date.AddDays(1)),
                Sign.Text("@EtypeId", EtypeId), Sign.Text("@BtypeId", BtypeId), Sign.Text("@loginid", loginid)) as DataSet).Tables[0];
            dt.Columns.Add("Distance");
            foreach (DataRow row in dt.Rows)
            {
                row["Distance"] = Sign.Distance(row["longitude"], row["latitude"], row["BtypeLongitude"], row["BtypeLatitude"]);
            }
            return dt;
        }
    }
}
