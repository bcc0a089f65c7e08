/*
 * Manages the system options stored in Belrator_SysData and the company seal image in
 * Belrator_Seal. Reads go through Options and writes through SetValue or UpdateById, and all three
 * skip rows whose TypeClass is 'Install', so the rows written by Install stay out of option lists
 * and edits. Options are found either by SysID or by TypeName, and several checks treat the text
 * '1' as on and '0' as off.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_UserPower, the system options: Belrator_SysData rows other than the
    /// install job's (TypeClass 'Phone' for the phone's), one option a TypeName, its value in
    /// TypeValues ('1' on, '0' off); the company seal in Belrator_Seal.
    /// </summary>
    public class Belrator_UserPower
    {
        /// <summary>
        /// A select prefix with a trailing space; Options appends its where clause straight after
        /// it.
        /// </summary>
        private const string Columns = "select SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment from Belrator_SysData ";

        public Belrator_UserPower()
        { }

        private static SqlParameter[] Parameters(string Name, string Value, string Comment)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Name", SqlDbType.NVarChar,50),
                    new SqlParameter("@Value", SqlDbType.NVarChar,500),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200)};
            parameters[0].Value = Name;
            parameters[1].Value = Value;
            parameters[2].Value = Comment;
            return parameters;
        }

        private static DataTable Options(string where, string Name)
        {
            // isnull turns a NULL TypeClass into '' so such rows are kept, where a plain
            // TypeClass<>'Install' would drop them. The where argument is either empty or starts
            // with "and ", and @Name is bound even when the text does not use it.
            return util.GetResultBySql(Columns + "where isnull(TypeClass,'')<>'Install' " + where + " order by SysID", Parameters(Name, "", "")).Tables[0];
        }

        /// <summary>
        /// 设置一项参数, added when missing
        /// </summary>
        private static bool SetValue(string Name, string Value)
        {
            // Non-Install rows with this name are updated first. The insert runs only when FastSql
            // reports none changed, so a name held only by an Install row gets a separate 'Option'
            // row.
            if (util.FastSql("update Belrator_SysData set TypeValues=@Value,xiwamaxtime=getdate() where isnull(TypeClass,'')<>'Install' and TypeName=@Name", Parameters(Name, Value, "")) > 0)
            {
                return true;
            }
            return util.FastSql("insert into Belrator_SysData(TypeClass,TypeName,FullName,TypeValues) values ('Option',@Name,@Name,@Value)", Parameters(Name, Value, "")) > 0;
        }

        /// <summary>
        /// 按编号修改参数
        /// </summary>
        private static bool UpdateById(object SysID, object TypeValues, object Comment)
        {
            // SysID is compared with the @Name text, which SQL Server converts to int, so a
            // non-numeric id makes the statement fail. Convert.ToString gives an empty string for
            // null or DBNull, so an empty grid cell saves ''.
            return util.FastSql("update Belrator_SysData set TypeValues=@Value,Comment=@Comment,xiwamaxtime=getdate() where SysID=@Name and isnull(TypeClass,'')<>'Install'",
                Parameters(Convert.ToString(SysID), Convert.ToString(TypeValues), Convert.ToString(Comment))) > 0;
        }

        /// <summary>
        /// 公司印章
        /// </summary>
        public DataTable GetSeal()
        {
            return util.GetResultBySql("select Seal from Belrator_Seal").Tables[0];
        }

        /// <summary>
        /// 保存公司印章, in place of the one before
        /// </summary>
        public int AddSeal(byte[] imageBytes)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Seal", SqlDbType.Image)};
            parameters[0].Value = imageBytes;
            // Removes every stored seal before inserting, so after a successful call only the new
            // image remains; the return value is the insert's FastSql result.
            util.FastSql("delete from Belrator_Seal");
            return util.FastSql("insert into Belrator_Seal(Seal) values (@Seal)", parameters);
        }

        public bool OneUpdate(string TypeValues, string Comment, string i)
        {
            return UpdateById(i, TypeValues, Comment);
        }

        /// <summary>
        /// 参数是否存在
        /// </summary>
        public bool GetSysId(string SysId)
        {
            return Options("and SysID=@Name", SysId).Rows.Count > 0;
        }

        /// <summary>
        /// 参数是否开启
        /// </summary>
        public bool GetSysIdone(string SysId)
        {
            // True only when the value is exactly '1'; a missing id also gives false.
            return Options("and SysID=@Name and TypeValues='1'", SysId).Rows.Count > 0;
        }

        /// <summary>
        /// 全部参数
        /// </summary>
        public DataTable GetList(string EditionName)
        {
            // Returns all non-Install options ordered by SysID.
            return Options("", "");
        }

        /// <summary>
        /// 开启的参数
        /// </summary>
        public DataTable GetListone(string EditionName)
        {
            return Options("and TypeValues='1'", "");
        }

        public DataTable GetListbyone(string EditionName)
        {
            // Returns the same rows as GetListone.
            return GetListone(EditionName);
        }

        /// <summary>
        /// 手机端参数
        /// </summary>
        public DataTable PhoneGetList(string EditionName)
        {
            return Options("and TypeClass='Phone'", "");
        }

        /// <summary>
        /// 是否已有参数
        /// </summary>
        public bool Getdatata()
        {
            // True once any non-Install row exists in Belrator_SysData.
            return Options("", "").Rows.Count > 0;
        }

        /// <summary>
        /// 开启一项参数
        /// </summary>
        public bool Updateonelog(string name)
        {
            return SetValue(name, "1");
        }

        /// <summary>
        /// 参数是否关闭
        /// </summary>
        public bool GetIfFou(string typename)
        {
            // True only when a row with this name holds exactly '0'. A missing option also returns
            // false, so false does not mean the option is on.
            return Options("and TypeName=@Name and TypeValues='0'", typename).Rows.Count > 0;
        }

        /// <summary>
        /// 保存参数表格的第i行 (columns SysID, TypeValues, Comment)
        /// </summary>
        public bool Update(DataGridView Dgv_Data, int i)
        {
            // Throws when i is outside the grid's rows or when the SysID, TypeValues or Comment
            // column is missing.
            DataGridViewRow row = Dgv_Data.Rows[i];
            return UpdateById(row.Cells["SysID"].Value, row.Cells["TypeValues"].Value, row.Cells["Comment"].Value);
        }

        /// <summary>
        /// 保存参数表格的第i行到参数id
        /// </summary>
        public bool Updateone(DataGridView Dgv_Data, int i, string id, string stockid, string setid)
        {
            DataGridViewRow row = Dgv_Data.Rows[i];
            // The row written is the one given by the id argument, not the row's SysID cell; the
            // grid row supplies only the value and the comment.
            return UpdateById(id, row.Cells["TypeValues"].Value, row.Cells["Comment"].Value);
        }

        public bool UpdateGESHI(string tine, string NAME)
        {
            return SetValue(NAME, tine);
        }

        public bool UpdateSpecialset(string tine, string TypeName)
        {
            return SetValue(TypeName, tine);
        }

        public bool UpdateTimeset(string tine)
        {
            return SetValue("TimeSet", tine);
        }

        public bool UpdateTimeSpanSign(string tine)
        {
            return SetValue("TimeSpanSign", tine);
        }

        public bool UpdateTimes(string UpdateTimes)
        {
            return SetValue("UpdateTimes", UpdateTimes);
        }

        /// <summary>
        /// 时间设置
        /// </summary>
        public DataTable GeTtime()
        {
            // Returns only those of the three names that exist, in SysID order; a name never saved
            // yields no row.
            return Options("and TypeName in ('TimeSet','TimeSpanSign','UpdateTimes')", "");
        }

        /// <summary>
        /// 默认价格 (option DefPriceID) with its name
        /// </summary>
        public DataTable GetDefPriceID(string EditionName)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@EditionName", SqlDbType.NVarChar,50)};
            parameters[0].Value = EditionName;
            // The left join keeps the DefPriceID row when no price type of that edition matches,
            // leaving PriceName NULL. No rows come back when DefPriceID has never been saved, and
            // unlike Options this query does not skip Install rows.
            return util.GetResultBySql("select s.TypeValues as PriceTypeID,p.PriceName from Belrator_SysData s left join Belrator_PriceType p on p.PriceTypeID=s.TypeValues and p.EditionName=@EditionName where s.TypeName='DefPriceID'", parameters).Tables[0];
        }
    }
}
