/*
 * Reads and writes the bill-image tables and the console lists through ManyDbUtil, each call
 * building its SQL and parameters and returning a DataTable, a count-based bool or a new identity.
 * Four private helpers carry the shared steps: Parameter makes one text parameter, Count reads a
 * scalar count, Identity runs an insert and reads back its identity, and List runs a select with
 * an optional filter and a fixed order. A bill's header row in UploadImage and its image rows in
 * UploadImage_list are tied only by BillID. Adding, checking and deleting are therefore separate
 * calls for each table, and deleting from one leaves the other as it is. ToDataTable stands apart
 * and turns any list of objects into a table.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using KCUtil;

namespace DataSaveAPI.UploadImageData
{
    /// <summary>
    /// 数据访问类: 单据图片 (UploadImage, one a bill BillID) and its images (UploadImage_list),
    /// the notices, promotions and recommended goods of the console, and the account set's code
    /// and audit switch. Every call but ZtUnique works on the account-set database DbName.
    /// </summary>
    public static class Datas
    {
        /// <summary>
        /// Builds a single NVarChar(50) parameter, so a longer value is cut to 50 characters when
        /// it is sent.
        /// </summary>
        private static SqlParameter[] Parameter(string name, string value)
        {
            SqlParameter[] parameters = {
                    new SqlParameter(name, SqlDbType.NVarChar,50)};
            parameters[0].Value = value;
            return parameters;
        }

        private static int Count(string DbName, string sql, string name, string value)
        {
            // Reads the first cell of the first row as an int. The count(1) queries passed in
            // always return one row, so Rows[0] exists even when nothing matches, and the count is
            // then 0.
            return Convert.ToInt32(ManyDbUtil.GetResultBySql(DbName, sql, Parameter(name, value)).Tables[0].Rows[0][0]);
        }

        private static int Identity(string DbName, string sql, SqlParameter[] parameters)
        {
            // Sends the insert and select @@IDENTITY as one batch, so the identity comes from the
            // same connection. The insert returns no rows, so Tables[0] holds the result of the
            // select.
            object obj = ManyDbUtil.GetResultBySql(DbName, sql + ";select @@IDENTITY", parameters).Tables[0].Rows[0][0];
            // @@IDENTITY is NULL when the session made no identity value, and that comes back as
            // 0.
            return obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }

        private static DataTable List(string DbName, string table, string strWhere, string orderby)
        {
            // A null, empty or blank strWhere adds no where clause; any other text is placed after
            // where as it stands.
            string where = strWhere != null && strWhere.Trim() != "" ? " where " + strWhere : "";
            // The order by is always appended, so orderby must be a non-empty column list.
            return ManyDbUtil.GetResultBySql(DbName, "select * from " + table + where + " order by " + orderby).Tables[0];
        }

        /// <summary>
        /// 列表转为DataTable: one column a public property of the items
        /// </summary>
        public static DataTable ToDataTable(IList list)
        {
            DataTable dt = new DataTable();
            // A null or empty list gives a table with no columns, because the columns come from
            // the first item.
            if (list == null || list.Count == 0)
            {
                return dt;
            }
            // Columns come only from the first item's type. Later items are read with these same
            // PropertyInfo objects, so they must be of that type.
            PropertyInfo[] properties = list[0].GetType().GetProperties();
            foreach (PropertyInfo p in properties)
            {
                // A Nullable<T> property becomes a column of T, because DataColumn does not take
                // Nullable types; an int? property gives an int column.
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (object item in list)
            {
                DataRow row = dt.NewRow();
                foreach (PropertyInfo p in properties)
                {
                    // A null property value is stored as DBNull.Value, which is how a DataRow
                    // holds a missing value.
                    row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 公告, newest first
        /// </summary>
        public static DataTable ManageNoticeGetList(string EditionName, string DbName, string strWhere)
        {
            return List(DbName, "Belrator_ManageNotice", strWhere, "Num desc");
        }

        /// <summary>
        /// 促销信息, by priority
        /// </summary>
        public static DataTable ManagePromotionGetList(string EditionName, string DbName, string strWhere)
        {
            // Lower Priority comes first, and among equal priorities the higher Num comes first.
            // For example, rows with priorities 2, 1, 1 and Num 5, 3, 8 come out in Num order 8,
            // 3, 5.
            return List(DbName, "Belrator_ManagePromotion", strWhere, "Priority,Num desc");
        }

        /// <summary>
        /// 推荐商品, by priority
        /// </summary>
        public static DataTable ManageRecommendedGetList(string EditionName, string DbName, string strWhere)
        {
            return List(DbName, "Belrator_ManageRecommended", strWhere, "Priority,Num desc");
        }

        /// <summary>
        /// 检查是否启用审核功能: the employee (not empty) audits some bill type
        /// </summary>
        public static bool GetIfAudit(string EditionName, string DbName, string ETypeID_)
        {
            // An empty or null ETypeID_ gives false without a query. Otherwise the result is true
            // when at least one VchTypes row names this employee in CheckE.
            return !string.IsNullOrEmpty(ETypeID_) && Count(DbName, "select count(1) from VchTypes where CheckE=@ETypeID_", "@ETypeID_", ETypeID_) > 0;
        }

        /// <summary>
        /// 账套唯一编号: the code under which the configured database registers DbName, "" when none
        /// </summary>
        public static string ZtUnique(string EditionName, string DbName)
        {
            // Passes null instead of DbName as the database, so DbName is used only as the value
            // looked up in SqlDatatBase.
            DataTable dt = ManyDbUtil.GetResultBySql(null, "select ZTCode from Belrator_ZTInfo where SqlDatatBase=@DbName", Parameter("@DbName", DbName)).Tables[0];
            // When several rows match, the first one returned is used; the query gives no order.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 增加一张图片, 返回自增编号
        /// </summary>
        public static int UploadImagelistAdd(string EditionName, string DbName, Model.UploadImage_list model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into UploadImage_list(BillID,Detailrowid,Times,ImageTypeid,ImgIn,Comment,Deleted,Isstop,obligate1,obligate2)");
            strSql.Append(" values (@BillID,@Detailrowid,@Times,@ImageTypeid,@ImgIn,@Comment,@Deleted,@Isstop,@obligate1,@obligate2)");
            // ImgIn is declared with size -1, which is nvarchar(max), so the image text has no
            // length limit here; the other values are cut to their declared sizes.
            SqlParameter[] parameters = {
                    new SqlParameter("@BillID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Detailrowid", SqlDbType.NVarChar,50),
                    new SqlParameter("@Times", SqlDbType.NVarChar,50),
                    new SqlParameter("@ImageTypeid", SqlDbType.NVarChar,50),
                    new SqlParameter("@ImgIn", SqlDbType.NVarChar,-1),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@Deleted", SqlDbType.NVarChar,10),
                    new SqlParameter("@Isstop", SqlDbType.NVarChar,10),
                    new SqlParameter("@obligate1", SqlDbType.NVarChar,50),
                    new SqlParameter("@obligate2", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.BillID;
            parameters[1].Value = model.Detailrowid;
            parameters[2].Value = model.Times;
            parameters[3].Value = model.ImageTypeid;
            parameters[4].Value = model.ImgIn;
            parameters[5].Value = model.Comment;
            parameters[6].Value = model.Deleted;
            parameters[7].Value = model.Isstop;
            parameters[8].Value = model.obligate1;
            parameters[9].Value = model.obligate2;
            // Returns the new row's identity, or 0 when no identity value came back.
            return Identity(DbName, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 图片类型
        /// </summary>
        public static DataTable GetImageTypeById(string EditionName, string DbName, string id)
        {
            return ManyDbUtil.GetResultBySql(DbName, "select TypeID,UserCode,Name,Comment from Belrator_ImageType where TypeID=@id", Parameter("@id", id)).Tables[0];
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public static bool UploadImageExists(string EditionName, string DbName, string BillNumberID)
        {
            // True when UploadImage has one or more rows for this BillID.
            return Count(DbName, "select count(1) from UploadImage where BillID=@BillID", "@BillID", BillNumberID) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool UploadImageDelete(string EditionName, string DbName, string BillNumberID)
        {
            // Removes every UploadImage row with this BillID and returns true when at least one
            // row went. The image rows in UploadImage_list stay until UpLoadImagelistDelete is
            // called.
            return ManyDbUtil.FastSql(DbName, "delete from UploadImage where BillID=@BillID", Parameter("@BillID", BillNumberID)) > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public static bool UpLoadImagelistExists(string EditionName, string DbName, string BillNumberID)
        {
            return Count(DbName, "select count(1) from UploadImage_list where BillID=@BillID", "@BillID", BillNumberID) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool UpLoadImagelistDelete(string EditionName, string DbName, string BillNumberID)
        {
            // Removes all image rows of the bill at once, not a single image.
            return ManyDbUtil.FastSql(DbName, "delete from UploadImage_list where BillID=@BillID", Parameter("@BillID", BillNumberID)) > 0;
        }

        /// <summary>
        /// 增加一条数据, 返回自增编号
        /// </summary>
        public static int UploadImageAdd(string EditionName, string DbName, Model.UploadImage model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into UploadImage(BillID,Address,BtypeName,DeviceID,GPS,BtypeID,ImageTypeid,BillDate,ETypeID,Comment,Deleted,Isstop,ZT,obligate1,obligate2)");
            // BillDate is sent as text and converted on the server with style 120, so it must be
            // in the yyyy-mm-dd hh:mi:ss form (a bare yyyy-mm-dd also converts). Text that does
            // not convert makes the insert fail.
            strSql.Append(" values (@BillID,@Address,@BtypeName,@DeviceID,@GPS,@BtypeID,@ImageTypeid,convert(datetime,@BillDate,120),@ETypeID,@Comment,@Deleted,@Isstop,@ZT,@obligate1,@obligate2)");
            SqlParameter[] parameters = {
                    new SqlParameter("@BillID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Address", SqlDbType.NVarChar,200),
                    new SqlParameter("@BtypeName", SqlDbType.NVarChar,100),
                    new SqlParameter("@DeviceID", SqlDbType.NVarChar,50),
                    new SqlParameter("@GPS", SqlDbType.NVarChar,50),
                    new SqlParameter("@BtypeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@ImageTypeid", SqlDbType.NVarChar,50),
                    new SqlParameter("@BillDate", SqlDbType.NVarChar,50),
                    new SqlParameter("@ETypeID", SqlDbType.NVarChar,50),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@Deleted", SqlDbType.NVarChar,10),
                    new SqlParameter("@Isstop", SqlDbType.NVarChar,10),
                    new SqlParameter("@ZT", SqlDbType.NVarChar,10),
                    new SqlParameter("@obligate1", SqlDbType.NVarChar,50),
                    new SqlParameter("@obligate2", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.BillID;
            parameters[1].Value = model.Address;
            parameters[2].Value = model.BtypeName;
            parameters[3].Value = model.DeviceID;
            parameters[4].Value = model.GPS;
            parameters[5].Value = model.BtypeID;
            parameters[6].Value = model.ImageTypeid;
            parameters[7].Value = model.BillDate;
            parameters[8].Value = model.ETypeID;
            parameters[9].Value = model.Comment;
            parameters[10].Value = model.Deleted;
            parameters[11].Value = model.Isstop;
            parameters[12].Value = model.ZT;
            parameters[13].Value = model.obligate1;
            parameters[14].Value = model.obligate2;
            // Returns the identity of the header row, or 0 when none came back. This identity is
            // not the BillID that ties the images to the bill.
            return Identity(DbName, strSql.ToString(), parameters);
        }
    }
}
