using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace DataSaveAPI.RalmevelDatabase
{
    /// <summary>
    /// 数据访问类: 商品图片 (Belrator_PtypeImage, NubCount the image's number, 1 the main one; an
    /// image goes out as Base64 text), the rows of a table changed since a time, and the upkeep
    /// that keeps the program's own rows in line with the accounting tables of DbName.
    /// </summary>
    public class Datas
    {
        public Datas()
        { }

        private static SqlParameter[] Parameters(string ptypeid, string nubcount)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@ptypeid", SqlDbType.NVarChar,50),
                    new SqlParameter("@nubcount", SqlDbType.NVarChar,20)};
            parameters[0].Value = ptypeid;
            parameters[1].Value = nubcount ?? "";
            return parameters;
        }

        /// <summary>
        /// 商品的主图 (the first image it has), "" when it has none
        /// </summary>
        public string images(string EditionName, string DbName, string ptypeid)
        {
            DataTable dt = GetPTypeImage(DbName, EditionName, ptypeid, "");
            return dt.Rows.Count > 0 ? dt.Rows[0]["Image"].ToString() : "";
        }

        /// <summary>
        /// 获取货品图片: the image numbered nubcount ("" every image) with the number of images the
        /// product has (columns nub, PTypeID_, NubCount, Image)
        /// </summary>
        public DataTable GetPTypeImage(string dbname, string EditionName, string ptypeid, string nubcount)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select i.NubCount as nub,i.PtypeID_ as PTypeID_,");
            strSql.Append("(select count(1) from Belrator_PtypeImage c where c.PtypeID_=i.PtypeID_ and c.Image is not null) as NubCount,i.Image as Picture");
            strSql.Append(" from Belrator_PtypeImage i where i.PtypeID_=@ptypeid and i.Image is not null and (@nubcount='' or i.NubCount=@nubcount) order by i.NubCount");
            DataTable dt = ManyDbUtil.GetResultBySql(dbname, strSql.ToString(), Parameters(ptypeid, nubcount)).Tables[0];
            dt.Columns.Add("Image", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                row["Image"] = Convert.ToBase64String((byte[])row["Picture"]);
            }
            dt.Columns.Remove("Picture");
            return dt;
        }

        /// <summary>
        /// 变化的数据: the rows of Table changed after xiwamaxtime ("" from the start), at most
        /// xiwamaxnumber of them, oldest change first
        /// </summary>
        public object GetRalmevelCYDatabase(string EditionName, string xiwamaxtime, string xiwamaxnumber, string Table, string DbName)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@xiwamaxtime", SqlDbType.NVarChar,50),
                    new SqlParameter("@xiwamaxnumber", SqlDbType.Int,4)};
            parameters[0].Value = xiwamaxtime ?? "";
            parameters[1].Value = Convert.ToInt32(xiwamaxnumber);
            return ManyDbUtil.GetResultBySql(DbName, "select top (@xiwamaxnumber) * from [" + Table.Replace("]", "]]") + "] where @xiwamaxtime=''"
                + " or xiwamaxtime>convert(datetime,@xiwamaxtime,120) order by xiwamaxtime", parameters).Tables[0];
        }

        /// <summary>
        /// 更新数据: removes the data-scope rights (goods, stores, accounts, staff, branches) of types
        /// no longer in the accounting tables; returns the rows removed
        /// </summary>
        public string UpdateRalmevelDatabaseData(string dbname, string EditionName)
        {
            StringBuilder strSql = new StringBuilder();
            foreach (string type in new[] { "P", "K", "A", "E", "S" })
            {
                strSql.Append("delete from Belrator_" + type + "Right where RightID not in (select " + type + "TypeID_ from " + type + "Type);");
            }
            return ManyDbUtil.FastSql(dbname, strSql.ToString()).ToString();
        }

        /// <summary>
        /// 更新往来单位数据: removes the rights, route places and coordinates of trading partners no
        /// longer in BType; returns the rows removed
        /// </summary>
        public string UpdateRalmevelDatabaseDealers(string DbName, string EditionName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BRight where RightID not in (select BTypeID_ from BType);");
            strSql.Append("delete from Belrator_BtypeCusLode where Btypeid not in (select BTypeID_ from BType);");
            strSql.Append("delete from Belrator_Latitude where Btypeid not in (select BTypeID_ from BType)");
            return ManyDbUtil.FastSql(DbName, strSql.ToString()).ToString();
        }

        /// <summary>
        /// 更新图片数据: every product gets its image record 1, the records of products no longer in
        /// PType go; returns the rows changed
        /// </summary>
        public string UpdateRalmevelDatabase(string dbname, string EditionName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_PtypeImage(PtypeID_) select PTypeID_ from PType where PTypeID_ not in (select PtypeID_ from Belrator_PtypeImage);");
            strSql.Append("delete from Belrator_PtypeImage where PtypeID_ not in (select PTypeID_ from PType)");
            return ManyDbUtil.FastSql(dbname, strSql.ToString()).ToString();
        }
    }
}
