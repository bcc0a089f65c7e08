/*
 * Builds SQL text and runs it with sv_method.ExecuteSql against the caller's database, with no
 * separate data-access class in between. GetWeiBTypeVisitList picks one of six query shapes by
 * ConditionType. It returns the rows as weibaiang objects by serializing the result table to JSON
 * and deserializing it back, so fields are filled by matching column names. AddBTypeVisit walks a
 * visit plan, inserts a BTypeVisit row for each entry whose ifup is "0", and sets that entry's
 * VisitPlan row to status 1. Both methods share BTypeVisit, so visits inserted by AddBTypeVisit
 * change which customers the list queries leave out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Maticsoft.Common;
using Newtonsoft.Json;

namespace BLL.Interface
{
   /// <summary>
   /// 客户设置
   /// </summary>
    public class Belrator_CustomerDal
    {
        /// <summary>
        /// 客户拜访
        /// </summary>
        /// <param name="ConditionType">0所有客户；1按客户分类；2按客户名称；3拜访日期(全部);4拜访日期(个人);5未拜访</param>
        public List<weibaiang> GetWeiBTypeVisitList(string DbName, string EditionName, string LoginID, string ConditionType, string Condition, string CountNub)
        {
            // CountNub is the paging offset. If it is not a valid integer, TryParse leaves
            // pageStart at 0, so the first page is read.
            int pageStart;
            int.TryParse(CountNub, out pageStart);
            // All cases share these three parameters and each query uses only the ones it names. A
            // null LoginID or Condition is bound as an empty string.
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginID", SqlDbType.NVarChar),
                    new SqlParameter("@Condition", SqlDbType.NVarChar),
                    new SqlParameter("@Today", SqlDbType.NVarChar)
                                        };
            parameters[0].Value = LoginID ?? "";
            parameters[1].Value = Condition ?? "";
            // @Today is formatted as yyyy-MM-dd so that convert(datetime, @Today, 120) in the SQL
            // reads it as a day with no time part, and datediff(day, ...) then compares calendar
            // days only.
            parameters[2].Value = DateTime.Now.ToString("yyyy-MM-dd");
            // An unrecognised ConditionType, including null, reaches default and returns null
            // rather than an empty list.
            switch (ConditionType)
            {
                case "0"://所有客户
                    {
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append(" select rtrim(a.BTypeCode) as BTypeCode,a.BTypeName ,rtrim(a.Person) as Person,a.Tel  ,rtrim(a.MoPhone) as MoPhone ,rtrim(a.Address) as Address,a.Longitude,a.Latitude,''as Comment,0 as LodeId  from Customer a ");
                        // Keeps customers with a non-empty name and removes those for which this
                        // LoginID already has a visit whose VisitEndDate falls on today (a
                        // datediff of 0 days). pageStart is an int parsed above, so only its
                        // digits are formatted into the text.
                        strSql.AppendFormat("  where IsNull(a.BTypeName,'')<>'' and a.BTypeCode not in( select BTypeCode from BTypeVisit where BTypeVisit.AddUser=@LoginID and datediff(day,convert(datetime ,@Today ,120),VisitEndDate)=0 ) initemtotal by BTypeCode itemorder by BTypeCode limit {0},pagesize ", pageStart);
                        sv_method om = new sv_method("", "", new string[] { "0" });
                        DataSet DS = om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, parameters) as DataSet;
                        // Newtonsoft writes the DataTable as an array of objects keyed by column
                        // name. Deserializing into List<weibaiang> fills the fields whose names
                        // match those columns, such as BTypeCode or Comment.
                        return JsonConvert.DeserializeObject<List<weibaiang>>(JsonConvert.SerializeObject(DS.Tables[0]));
                    }
                case "1"://按客户分类
                    {

                        StringBuilder strSql = new StringBuilder();
                        strSql.Append(" select rtrim(a.BTypeCode) as BTypeCode,a.BTypeName ,rtrim(a.Person) as Person,a.Tel  ,rtrim(a.MoPhone) as MoPhone ,rtrim(a.Address) as Address,a.Longitude,a.Latitude,''as Comment,0 as LodeId  from Customer a ");
                        // Restricts results to codes listed in BTypeType for the value in
                        // @Condition. Because @Condition is one bound parameter, IN(@Condition)
                        // compares against that single string, not a list split on commas. The
                        // same exclusion of customers this user visited today applies.
                        strSql.AppendFormat("  where BTypeCode in(select BTypeCode from BTypeType where BTypeType in(@Condition)) and a.BTypeCode not in( select BTypeCode from BTypeVisit where BTypeVisit.AddUser=@LoginID and datediff(day,convert(datetime ,@Today ,120),VisitEndDate)=0)  initemtotal by BTypeCode itemorder by BTypeCode limit {0},pagesize", pageStart);
                        sv_method om = new sv_method("", "", new string[] { "0" });
                        DataSet DS = om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, parameters) as DataSet;
                        return JsonConvert.DeserializeObject<List<weibaiang>>(JsonConvert.SerializeObject(DS.Tables[0]));
                    }
                case "2"://按客户名称
                    {
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append(" select rtrim(a.BTypeCode) as BTypeCode,a.BTypeName ,rtrim(a.Person) as Person,a.Tel  ,rtrim(a.MoPhone) as MoPhone ,rtrim(a.Address) as Address,a.Longitude,a.Latitude,''as Comment,0 as LodeId  from Customer a ");
                        // Matches by exact BTypeCode given in @Condition, and still leaves the
                        // customer out if this user has a visit ending today.
                        strSql.AppendFormat("  where BTypeCode= ( @Condition ) and a.BTypeCode not in( select BTypeCode from BTypeVisit where BTypeVisit.AddUser=@LoginID and datediff(day,convert(datetime ,@Today ,120),VisitEndDate)=0)  initemtotal by BTypeCode itemorder by BTypeCode limit {0},pagesize ", pageStart);
                        sv_method om = new sv_method("", "", new string[] { "0" });
                        DataSet DS = om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, parameters) as DataSet;
                        return JsonConvert.DeserializeObject<List<weibaiang>>(JsonConvert.SerializeObject(DS.Tables[0]));

                    }
                case "3"://拜访日期(全部)
                    {
                        StringBuilder strSql = new StringBuilder();
                        // Joins customers to their visits and keeps visits, by any user, whose
                        // VisitEndDate is after the day in @Condition and before today; Comment
                        // and LodeId come from the visit row. Example: with @Condition three days
                        // back, a visit ending yesterday gives datediffs of 2 and -1 and is kept,
                        // while one ending today gives 0 and is dropped. No paging is applied
                        // here.
                        strSql.Append(" select a.BTypeCode,a.BTypeName ,rtrim(a.Person) as Person ,a.Tel  ,rtrim(a.MoPhone) as MoPhone ,rtrim(a.Address) as Address ,a.Longitude,a.Latitude,b.Comment ,b.LodeId  from Customer a inner join BTypeVisit  b  on a.BTypeCode=b.BTypeCode where datediff(day,convert(datetime ,@Condition ,120),VisitEndDate)>0 and datediff(day,convert(datetime ,@Today ,120),VisitEndDate)<0 ");
                        sv_method om = new sv_method("", "", new string[] { "0" });
                        DataSet DS = om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, parameters) as DataSet;
                        return JsonConvert.DeserializeObject<List<weibaiang>>(JsonConvert.SerializeObject(DS.Tables[0]));

                    }
                case "4"://拜访日期(个人) 
                    {
                        StringBuilder strSql = new StringBuilder();
                        // Uses the same date window as case 3, narrowed by the next clause to
                        // visits added by LoginID.
                        strSql.Append(" select a.BTypeCode ,a.BTypeName ,rtrim(a.Person) as Person,a.Tel  ,rtrim(a.MoPhone) as MoPhone ,rtrim(a.Address) as Address ,a.Longitude,a.Latitude,b.Comment ,b.LodeId  from Customer a inner join BTypeVisit  b  on a.BTypeCode=b.BTypeCode  ");
                        strSql.Append(" where b.AddUser=@LoginID and datediff(day,convert(datetime ,@Condition ,120),VisitEndDate)>0 and datediff(day,convert(datetime ,@Today ,120),VisitEndDate)<0 ");
                        sv_method om = new sv_method("", "", new string[] { "0" });
                        DataSet DS = om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, parameters) as DataSet;
                        return JsonConvert.DeserializeObject<List<weibaiang>>(JsonConvert.SerializeObject(DS.Tables[0]));

                    }

                 case "5"://未拜访 
                    {

                        StringBuilder strSql = new StringBuilder();
                        strSql.Append(" select rtrim(a.BTypeCode) as BTypeCode,a.BTypeName ,rtrim(a.Person) as Person,a.Tel  ,rtrim(a.MoPhone) as MoPhone ,rtrim(a.Address) as Address,a.Longitude,a.Latitude,''as Comment,0 as LodeId  from Customer a ");
                        // Unlike cases 0 to 2, this exclusion ignores AddUser: any customer with a
                        // visit ending today, by anyone, is left out.
                        strSql.AppendFormat(" where a.BTypeCode not in( select BTypeCode from BTypeVisit where datediff(day,convert(datetime ,@Today ,120),VisitEndDate)=0) initemtotal by BTypeCode itemorder by BTypeCode limit {0},pagesize", pageStart);
                        sv_method om = new sv_method("", "", new string[] { "0" });
                        DataSet DS = om.ExecuteSql(DbName, strSql.ToString(), DataType.DataSet, parameters) as DataSet;
                        return JsonConvert.DeserializeObject<List<weibaiang>>(JsonConvert.SerializeObject(DS.Tables[0]));
                    }


                default:
                    return null;

            }
            
        }



        /// <summary>
        /// Row shape for GetWeiBTypeVisitList. Every field is a string filled by name from the JSON
        /// of the result table, so a field name must match a column alias in the queries to receive
        /// a value.
        /// </summary>
        public class weibaiang
        {
            public string BTypeID;
            public string Sort;
            public string BTypeCode;
            public string BTypeName;
            public string Person;
            public string Tel;
            public string MoPhone;
            public string Address;
            public string Longitude;
            public string Latitude;
            public string Comment;
            public string LodeId;

        }


        #region 增加PDA客户拜访

        /// <summary>
        /// 增加PDA客户拜访
        /// </summary>
        /// <param name="BillDate">单据日期</param>
        /// <param name="BillNumberID">单据号</param>
        /// <param name="UserID">制单人ID</param>
        /// <param name="UserName">制单人</param>
        public string AddBTypeVisit(string DbName, string EditionName, string begindate,string enddate, string BillDate, string BillNumberID, string UserID, string UserName, List<Model.JsonClass.AddBTypeVisitLisit> Visitplan)
        {
            #region 客户拜访
            // One sv_method instance is reused for both statements of every plan entry.
            sv_method om = new sv_method("", "", new string[] { "0" });
            // A null Visitplan makes foreach throw; an empty one inserts nothing and still returns
            // an empty string.
            foreach (Model.JsonClass.AddBTypeVisitLisit item in Visitplan)
            {
                // Only entries whose ifup is "0" are written. Any other value, including null,
                // skips both the insert and the status update.
                if (item.ifup == "0")
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into BTypeVisit(");
                    strSql.Append("BTypeCode,VisitBeginDate,VisitEndDate,Comment,AddUser,AddDate,Latitude,Longitude,Remark,Reach,sUpLoad,LodeId) ");
                    strSql.Append(" values (");
                    strSql.Append("@BTypeCode,@VisitBeginDate,@VisitEndDate,@Comment,@AddUser,@AddDate,@Latitude,@Longitude,@Remark,@Reach,@sUpLoad,@LodeId)");
                    SqlParameter[] parameters = {
                            new SqlParameter("@BTypeCode", SqlDbType.NVarChar,30),
                            new SqlParameter("@VisitBeginDate", SqlDbType.DateTime),
                            new SqlParameter("@VisitEndDate", SqlDbType.DateTime),
                            new SqlParameter("@Comment", SqlDbType.NVarChar,300),
                            new SqlParameter("@AddUser", SqlDbType.NVarChar,20),
                            new SqlParameter("@AddDate", SqlDbType.DateTime),
                            new SqlParameter("@Latitude", SqlDbType.NVarChar,20),
                            new SqlParameter("@Longitude", SqlDbType.NVarChar,20),
                            new SqlParameter("@Remark", SqlDbType.NVarChar,200),
                            new SqlParameter("@Reach", SqlDbType.Int),
                            new SqlParameter("@sUpLoad", SqlDbType.Int),
                            new SqlParameter("@LodeId", SqlDbType.Int)
                                                };
                    parameters[0].Value = item.KeHuID;
                    // begindate and enddate are strings bound to DateTime parameters, so they must
                    // be convertible to DateTime. The same range applies to every visit inserted
                    // in this call.
                    parameters[1].Value = begindate;
                    parameters[2].Value = enddate;
                    parameters[3].Value = item.desc;
                    // AddUser is set to UserID, the value the list queries compare with @LoginID.
                    parameters[4].Value = UserID;
                    parameters[5].Value = DateTime.Now;
                    // Every visit inserted here gets empty location and remark, and 0 for Reach
                    // and sUpLoad.
                    parameters[6].Value = "";
                    parameters[7].Value = "";
                    parameters[8].Value = "";
                    parameters[9].Value = 0;
                    parameters[10].Value = 0;
                    // Convert.ToInt32 throws if LodeId cannot be converted. That stops the loop
                    // after the earlier entries have already been written.
                    parameters[11].Value = Convert.ToInt32(item.LodeId);

                    om.ExecuteSql(DbName, strSql.ToString(), DataType.Int, parameters);

                    // Runs only after the visit row for this entry is inserted, and sets the plan
                    // row identified by item.Num to status 1.
                    SqlParameter[] planParameters = {
                            new SqlParameter("@Num", SqlDbType.Int)
                                                };
                    planParameters[0].Value = item.Num;
                    om.ExecuteSql(DbName, "UPDATE [VisitPlan] SET [status] =1 WHERE [Num]=@Num", DataType.Int, planParameters);

                }

            }
            #endregion
            #region 返回
           
            // Always returns an empty string; failures surface only as exceptions from the SQL
            // calls or conversions.
            return "";
            #endregion
        }

        #endregion
    }
}
