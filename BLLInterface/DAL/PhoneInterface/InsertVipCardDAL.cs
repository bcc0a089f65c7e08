/*
 * Adds a member card to VipCardInfo in the account set DbName from an InsertVip model. It rejects
 * a card number already present, takes the highest numeric VipCardID plus one as the new id, and
 * inserts all seventeen columns in one statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类: the accounting database's member cards VipCardInfo. The accounting database has
    /// one schema for every edition, so EditionName chooses nothing here.
    /// </summary>
    public class InsertVipCardDAL
    {
        public InsertVipCardDAL()
        { }

        /// <summary>
        /// 创建会员: answers the new card's VipCardID (the next number, 00001 on), or "1" when its
        /// card number VipCardNO is used already
        /// </summary>
        public string InsertVipCard(string DbName, string EditionName, InsertVip back)
        {
            // The array order fixes which index each property is assigned to below; index 0, the
            // id, is filled only after the duplicate check and the numbering query.
            SqlParameter[] parameters = {
                    new SqlParameter("@VipCardID", SqlDbType.NVarChar,50),
                    new SqlParameter("@VipCardNO", SqlDbType.NVarChar,50),
                    new SqlParameter("@VipPerson", SqlDbType.NVarChar,50),
                    new SqlParameter("@VipTypeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@SexType", SqlDbType.NVarChar,10),
                    new SqlParameter("@VipBirthday", SqlDbType.NVarChar,20),
                    new SqlParameter("@VipTel", SqlDbType.NVarChar,50),
                    new SqlParameter("@VipAddress", SqlDbType.NVarChar,200),
                    new SqlParameter("@PostCode", SqlDbType.NVarChar,20),
                    new SqlParameter("@VipIDCard", SqlDbType.NVarChar,50),
                    new SqlParameter("@Distribute", SqlDbType.NVarChar,50),
                    new SqlParameter("@CreateDate", SqlDbType.NVarChar,20),
                    new SqlParameter("@VipCardName", SqlDbType.NVarChar,50),
                    new SqlParameter("@EndDate", SqlDbType.NVarChar,20),
                    new SqlParameter("@NamePy", SqlDbType.NVarChar,50),
                    new SqlParameter("@BTypeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200)};
            parameters[1].Value = back.VipCardNO;
            // Only the card-number parameter is passed here, since the count query names no other.
            if (Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, "select count(1) from VipCardInfo where VipCardNO=@VipCardNO", parameters[1]).Tables[0].Rows[0][0]) > 0)
            {
                return "1";
            }
            // isnull covers an empty table, so the first card gets 1; otherwise, if the highest
            // VipCardID is 00041, it casts to 41 and next becomes 42.
            long next = Convert.ToInt64(ManyDbUtil.GetResultBySql(DbName, "select isnull(max(cast(VipCardID as bigint)),0)+1 from VipCardInfo").Tables[0].Rows[0][0]);
            // The format pads to five digits, so 42 becomes 00042; a number past 99999 keeps all
            // its digits, as 100000.
            parameters[0].Value = next.ToString("00000");
            parameters[2].Value = back.VipPerson;
            parameters[3].Value = back.VipTypeID;
            parameters[4].Value = back.SexType;
            parameters[5].Value = back.VipBirthday;
            parameters[6].Value = back.VipTel;
            parameters[7].Value = back.VipAddress;
            parameters[8].Value = back.PostCode;
            parameters[9].Value = back.VipIDCard;
            parameters[10].Value = back.Distribute;
            parameters[11].Value = back.CreateDate;
            parameters[12].Value = back.VipCardName;
            parameters[13].Value = back.EndDate;
            parameters[14].Value = back.NamePy;
            parameters[15].Value = back.BTypeID;
            parameters[16].Value = back.Comment;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into VipCardInfo(VipCardID,VipCardNO,VipPerson,VipTypeID,SexType,VipBirthday,VipTel,VipAddress,PostCode,VipIDCard,Distribute,CreateDate,VipCardName,EndDate,NamePy,BTypeID,Comment) ");
            strSql.Append("values (@VipCardID,@VipCardNO,@VipPerson,@VipTypeID,@SexType,@VipBirthday,@VipTel,@VipAddress,@PostCode,@VipIDCard,@Distribute,@CreateDate,@VipCardName,@EndDate,@NamePy,@BTypeID,@Comment)");
            // The insert reuses the whole array, whose second item still holds the card number
            // checked above.
            ManyDbUtil.FastSql(DbName, strSql.ToString(), parameters);
            // Returns the same formatted id that was stored, not a count of rows.
            return next.ToString("00000");
        }
    }
}
