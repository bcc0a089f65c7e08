/*
 * Turns the customer sign-in report from GetBtypeSignData into a list of flat objects.
 * GetTableByData forwards its arguments unchanged, then copies each row's columns into a
 * GetTableByDataa, one object per row in the same order. Filtering by whole days, paging and the
 * distance calculation all happen in the data layer.
 */
#pragma warning disable 1591

namespace BLL.Interface
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using DBUtility;

    //客户签到记录报表
    public class GetBtypeSignDataBLL
    {
        /// <summary>
        /// Every field is filled with the column's ToString, so a null database value becomes an
        /// empty string.
        /// </summary>
        public class GetTableByDataa
        {
            public string Date;//签到日期
            public string LodeName;//单据名称
            public string BtypeName;//往来单位名称
            public string LoginName;//签到人
            public string StartTime;//签到开始时间
            public string EndTime;//签到结束时间
            public string BetweenTime;//留守时间
            public string LoadTime;//时间
            public string Address;//签到地址
            /// <summary>
            /// Computed per row in the data layer by Sign.Distance from the sign-in coordinates and
            /// the customer's stored coordinates.
            /// </summary>
            public string Distance;//签到距离
            public string Longitude;//经度
            public string Latitude;//纬度
            public string BtypeId;//往来单位ID
            public string LeaveAddress;//离开地址
            public string Mileage;//行驶距离
            public string DayMileage;//行驶距离(计算一天)
        }

        /// <summary>
        /// Keeps the JIT from inlining this method, so it stays a separate frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<GetTableByDataa> GetTableByData(string DbName, string EditionName, string starttime, string endtime, string EtypeId, string BtypeId, string CountNub, string loginid)
        {
            List<GetTableByDataa> list = new List<GetTableByDataa>();
            // The data layer parses starttime and endtime with DateTime.Parse, so an unreadable
            // date throws. It also adds one day to endtime. If both dates are the same day, that
            // whole day's sign-ins come back. CountNub gives how many rows to skip for paging.
            foreach (System.Data.DataRow row in new DBUtility.PhoneInterface.GetBtypeSignData().GetTableByData(DbName, EditionName, starttime, endtime, EtypeId, BtypeId, CountNub, loginid).Rows)
            {
                // The keys must match the aliases in the data layer's select: SignDate goes into
                // Date and EmployeeName into LoginName. A missing column throws ArgumentException.
                list.Add(new GetTableByDataa
                {
                    Date = row["SignDate"].ToString(),
                    LodeName = row["LodeName"].ToString(),
                    BtypeName = row["BTypeName"].ToString(),
                    LoginName = row["EmployeeName"].ToString(),
                    StartTime = row["StartTime"].ToString(),
                    EndTime = row["EndTime"].ToString(),
                    BetweenTime = row["BetweenTime"].ToString(),
                    LoadTime = row["LoadTime"].ToString(),
                    Address = row["Address"].ToString(),
                    Distance = row["Distance"].ToString(),
                    Longitude = row["longitude"].ToString(),
                    Latitude = row["latitude"].ToString(),
                    BtypeId = row["BtypeId"].ToString(),
                    LeaveAddress = row["LeaveAddress"].ToString(),
                    Mileage = row["Mileage"].ToString(),
                    DayMileage = row["DayMileage"].ToString()
                });
            }
            // Empty when no sign-in matches the filters.
            return list;
        }
    }
}
