using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using KCUtil;
using Maticsoft.Common;
using static Model.WeChatModel;

namespace DataSaveAPI.WeChat
{
    /// <summary>
    /// 数据访问类: the WeChat pickers over the type trees of the accounting tables of DBName (the
    /// children of parid that the login user may see in its data-scope rights, Belrator_*Right
    /// RState '1'; a filter "" is every value; a page of sv_method.PageSize rows from row CountNub),
    /// the login bound to a WeChat user, its function rights and the day's phone bills per login.
    /// </summary>
    public static class DataWeChatBaseBll
    {
        /// <summary>
        /// 销售单、销售退货单 (BillTypeID of the phone bills)
        /// </summary>
        private const string Sales = "'4','8','55'", Returns = "'6','54'";

        /// <summary>
        /// The string properties of T from the columns of the same name
        /// </summary>
        private static List<T> ToList<T>(DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            PropertyInfo[] properties = typeof(T).GetProperties().Where(p => dt.Columns.Contains(p.Name)).ToArray();
            foreach (DataRow row in dt.Rows)
            {
                T model = new T();
                foreach (PropertyInfo p in properties)
                {
                    p.SetValue(model, row[p.Name] == DBNull.Value ? null : row[p.Name].ToString(), null);
                }
                list.Add(model);
            }
            return list;
        }

        private static SqlParameter[] Parameters(params string[] NameValues)
        {
            SqlParameter[] parameters = new SqlParameter[NameValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SqlParameter(NameValues[2 * i], SqlDbType.NVarChar, 100);
                parameters[i].Value = NameValues[2 * i + 1] ?? "";
            }
            return parameters;
        }

        /// <summary>
        /// 类型选择: table's rows under parid, with the right table right when given; filters are
        /// pairs of a column and a value it must contain
        /// </summary>
        private static List<ReturnWhere> Picker(string DBName, string table, string right, string loginid, string parid, string CountNub, params string[] filters)
        {
            int start;
            int.TryParse(CountNub, out start);
            string id = "t." + table + "ID_";
            List<string> NameValues = new List<string> { "@loginid", loginid, "@parid", parid };
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + id + " as TypeID,t.ParID_ as ParID,t.Sonnum,(select count(1) from " + table + " c where c.ParID_=" + id + ") as Soncount,t.UserCode,t.FullName");
            strSql.Append(table == "PType" ? ",t.Leveal" : "");
            strSql.Append(" from " + table + " t where isnull(t.Deleted,0)=0 and (@parid='' or t.ParID_=@parid)");
            if (right != null)
            {
                strSql.Append(" and exists (select 1 from " + right + " r where r.RightID=" + id + " and r.Etypeid=@loginid and r.RState='1')");
            }
            for (int i = 0; i < filters.Length; i += 2)
            {
                strSql.Append(" and (@f" + i + "='' or t." + filters[i] + " like '%'+@f" + i + "+'%')");
                NameValues.Add("@f" + i);
                NameValues.Add(filters[i + 1]);
            }
            strSql.AppendFormat(" initemtotal by t.UserCode itemorder by t.UserCode limit {0},pagesize", start);
            DataSet ds = (DataSet)new sv_method("", "", new[] { "0" }).ExecuteSql(DBName, strSql.ToString(), DataType.DataSet, Parameters(NameValues.ToArray()));
            return ToList<ReturnWhere>(ds.Tables[0]);
        }

        /// <summary>
        /// 商品: by code, name, pinyin, standard and type
        /// </summary>
        public static List<ReturnWhere> GetPtypeList(string DBName, string loginid, string Editionname, string Parid, string UserCode, string FullName, string PY, string Stand, string Type, string CountNub)
        {
            return Picker(DBName, "PType", "Belrator_PRight", loginid, Parid, CountNub, "UserCode", UserCode, "FullName", FullName, "NamePy", PY, "Standard", Stand, "Type", Type);
        }

        /// <summary>
        /// 仓库
        /// </summary>
        public static List<ReturnWhere> GetStockList(string DBName, string loginid, string EditionName, string parid, string CountNub)
        {
            return Picker(DBName, "KType", "Belrator_KRight", loginid, parid, CountNub);
        }

        /// <summary>
        /// 客户: by code, name, phone and pinyin
        /// </summary>
        public static List<ReturnWhere> GetCustomerWx(string DBName, string loginid, string editionname, string parid, string usercode, string fullname, string tel, string py, string CountNub)
        {
            return Picker(DBName, "BType", "Belrator_BRight", loginid, parid, CountNub, "UserCode", usercode, "FullName", fullname, "Tel", tel, "NamePy", py);
        }

        /// <summary>
        /// 职员
        /// </summary>
        public static List<ReturnWhere> GetEmployeeList(string DBName, string loginid, string editionname, string parid, string CountNub)
        {
            return Picker(DBName, "EType", "Belrator_ERight", loginid, parid, CountNub);
        }

        /// <summary>
        /// 部门 (no data-scope right: every department)
        /// </summary>
        public static List<ReturnWhere> GetDepartmentList(string DBName, string loginid, string Editionname, string Parid, string CountNub)
        {
            return Picker(DBName, "DType", null, loginid, Parid, CountNub);
        }

        /// <summary>
        /// 门店 (分支机构)
        /// </summary>
        public static List<ReturnWhere> GetSTypeList(string DBName, string loginid, string EditionName, string parid, string CountNub)
        {
            return Picker(DBName, "SType", "Belrator_SRight", loginid, parid, CountNub);
        }

        /// <summary>
        /// 单据类型: the bill type billtype ("" every one) whose name contains typename
        /// </summary>
        public static List<ReturnBillNameWhere> GetBillTypeList(string DBName, string loginid, string EditionName, string billtype, string type, string typename)
        {
            string sql = "select VchType as billtypeid,VchName as billname from VchTypes where (@billtype='' or VchType=@billtype) and (@typename='' or VchName like '%'+@typename+'%') order by VchType";
            return ToList<ReturnBillNameWhere>(ManyDbUtil.GetResultBySql(DBName, sql, Parameters("@billtype", billtype, "@typename", typename)).Tables[0]);
        }

        /// <summary>
        /// 微信用户绑定的登录用户, null when the WeChat user is not bound
        /// </summary>
        public static GetUserData GetUserList(string EditionName, string DBName, string weichatid)
        {
            DataTable dt = ManyDbUtil.GetResultBySql(DBName, "select SysID,WeChatID,LoginID,Mobile,Person,State,Comment from Belrator_UserWeChat where WeChatID=@WeChatID",
                Parameters("@WeChatID", weichatid)).Tables[0];
            return ToList<GetUserData>(dt).FirstOrDefault();
        }

        /// <summary>
        /// 当日汇总: per login, the sales, returns and money collected of its phone bills dated from
        /// stradate to enddate (yyyy-MM-dd, both included)
        /// </summary>
        public static List<ReportDaySumMaryModel> GetToDayReport(string EditionName, string DBName, string stradate, string enddate)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LoginId as loginid,max(LoginName) as loginname,");
            strSql.Append("sum(case when BillTypeID in (" + Sales + ") then convert(decimal(18,2),sumQty) else 0 end) as saleqty,");
            strSql.Append("sum(case when BillTypeID in (" + Sales + ") then convert(decimal(18,2),sumTotal) else 0 end) as saletotal,");
            strSql.Append("sum(case when BillTypeID in (" + Returns + ") then convert(decimal(18,2),sumQty) else 0 end) as backsaleqty,");
            strSql.Append("sum(case when BillTypeID in (" + Returns + ") then convert(decimal(18,2),sumTotal) else 0 end) as backsaletotal,");
            strSql.Append("sum(case when BillTypeID in (" + Sales + ") then convert(decimal(18,2),isnull(nullif(PayMoney,''),'0')) else 0 end) as CollectionBillTotal");
            strSql.Append(" from Belrator_BillIndex where convert(datetime,BillDate,120)>=convert(datetime,@stradate,120)");
            strSql.Append(" and convert(datetime,BillDate,120)<dateadd(day,1,convert(datetime,@enddate,120)) group by LoginId order by LoginId");
            return ToList<ReportDaySumMaryModel>(ManyDbUtil.GetResultBySql(DBName, strSql.ToString(), Parameters("@stradate", stradate, "@enddate", enddate)).Tables[0]);
        }

        /// <summary>
        /// 微信用户绑定的登录用户的功能权限 (none when it is not bound)
        /// </summary>
        public static List<Model.Belrator_UserLimit> GetALLListWeChat(string EditionName, string DBName, string YZM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select l.Num,l.TypeID_,l.Sort,l.SortName,l.LimitType,l.LimitName,l.LimitValue,l.Comment,l.Deleted,l.xiwamaxtime from Belrator_UserLimit l");
            strSql.Append(" inner join Belrator_UserWeChat w on w.LoginID=l.TypeID_ where w.WeChatID=@WeChatID and isnull(l.Deleted,'0')='0' order by l.Sort,l.Num");
            return DataTableToList(ManyDbUtil.GetResultBySql(DBName, strSql.ToString(), Parameters("@WeChatID", YZM)).Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static List<Model.Belrator_UserLimit> DataTableToList(DataTable dt)
        {
            return ToList<Model.Belrator_UserLimit>(dt);
        }
    }
}
