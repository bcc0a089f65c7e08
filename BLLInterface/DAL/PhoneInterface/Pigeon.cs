/*
 * Keeps one Belrator_Pigeon row per IMIE: Exists checks for it, Update rewrites it and AddPigeon
 * inserts it, and all three bind the same eight parameters that ModelParameters builds from a
 * Model.Pigeon. Logindate arrives as text and goes to the database as a datetime, or as NULL,
 * which the update and insert replace with the server's current time through
 * isnull(@Logindate,getdate()).
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Pigeon, the push devices (Model.Pigeon) that the console reads, one row a device
    /// IMIE
    /// </summary>
    public class Pigeon
    {
        public Pigeon()
        { }

        private static SqlParameter[] ModelParameters(Model.Pigeon model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@IMIE", SqlDbType.NVarChar,50),
                    new SqlParameter("@Logindate", SqlDbType.DateTime),
                    new SqlParameter("@AccessId", SqlDbType.NVarChar,50),
                    new SqlParameter("@SecretKey", SqlDbType.NVarChar,100),
                    new SqlParameter("@DeviceToken", SqlDbType.NVarChar,100),
                    new SqlParameter("@LoginId", SqlDbType.NVarChar,50),
                    new SqlParameter("@LoginName", SqlDbType.NVarChar,50),
                    new SqlParameter("@TAG", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.IMIE;
            // Null or empty text becomes DBNull, so the SQL default applies; any other text must
            // parse as a date, since DateTime.Parse throws FormatException on input such as "abc".
            parameters[1].Value = string.IsNullOrEmpty(model.Logindate) ? (object)DBNull.Value : DateTime.Parse(model.Logindate);
            parameters[2].Value = model.AccessId;
            parameters[3].Value = model.SecretKey;
            parameters[4].Value = model.DeviceToken;
            parameters[5].Value = model.LoginId;
            parameters[6].Value = model.LoginName;
            parameters[7].Value = model.TAG;
            return parameters;
        }

        /// <summary>
        /// 是否存在该记录: the device IMIE is registered
        /// </summary>
        public bool Exists(string DbName, Model.Pigeon model)
        {
            // Reads the count from the first cell of the first table, so any row with the IMIE
            // gives true.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, "select count(1) from Belrator_Pigeon where IMIE=@IMIE", ModelParameters(model)).Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// 更新一条数据: the device IMIE, bound to the login; Logindate now when none is given
        /// </summary>
        public bool Update(string DbName, Model.Pigeon model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Pigeon set Logindate=isnull(@Logindate,getdate()),AccessId=@AccessId,SecretKey=@SecretKey,");
            strSql.Append("DeviceToken=@DeviceToken,LoginId=@LoginId,LoginName=@LoginName,TAG=@TAG where IMIE=@IMIE");
            // False when no row has the IMIE: the update then changes nothing, and nothing is
            // inserted in its place.
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool AddPigeon(string DbName, Model.Pigeon model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_Pigeon(IMIE,Logindate,AccessId,SecretKey,DeviceToken,LoginId,LoginName,TAG) ");
            strSql.Append("values (@IMIE,isnull(@Logindate,getdate()),@AccessId,@SecretKey,@DeviceToken,@LoginId,@LoginName,@TAG)");
            return ManyDbUtil.FastSql(DbName, strSql.ToString(), ModelParameters(model)) > 0;
        }
    }
}
