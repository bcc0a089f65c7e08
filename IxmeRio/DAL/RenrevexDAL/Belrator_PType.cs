/*
 * Reads and writes the PType product tree in the accounting database through util, binding values
 * as @p0, @p1, and so on, NVarChar(100), in argument order. Add and both Delete overloads append a
 * CountSons statement so the parent's Sonnum is recounted in the same batch. Update,
 * UpdateParentSonnum and UpdateParentSoncount write the stored numbers exactly as given. Most tree
 * reads skip rows marked Deleted and add caller filters through Where. The class also builds
 * employee rights rows: RightData finds employee and item pairs that have no row in a rights
 * table, and RightSql turns those pairs into insert statements.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_PType, the accounting database's product tree PType. A node's Sonnum is
    /// the number of its children (0 for a product), Soncount the numbering its caller keeps.
    /// </summary>
    public class Belrator_PType
    {
        /// <summary>
        /// Aliases PTypeID_ as TypeID_ and ParID_ as ParID, the names DataRowToModel reads, so
        /// every query whose rows it maps must select Fields.
        /// </summary>
        private const string Fields = "PTypeID_ as TypeID_,ParID_ as ParID,STypeID_,Leveal,Sonnum,Soncount,UserCode,FullName,BarCode,Standard,Type,Area,NamePy,Unit1,ColorIdList,SizeIdList,UseLifeDay,PerMitNo,Comment,obligate,obligate1,obligate2";

        public Belrator_PType()
        { }

        private static SqlParameter[] Parameters(params string[] values)
        {
            SqlParameter[] parameters = new SqlParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                parameters[i] = new SqlParameter("@p" + i, SqlDbType.NVarChar, 100);
                parameters[i].Value = values[i];
            }
            return parameters;
        }

        /// <summary>
        /// Returns the first table of a parameterised query, binding values with Parameters.
        /// </summary>
        private static DataTable Table(string sql, params string[] values)
        {
            return util.GetResultBySql(sql, Parameters(values)).Tables[0];
        }

        /// <summary>
        /// Wraps a non-blank filter in parentheses after and, so an or inside it cannot widen the
        /// fixed conditions. Null or blank text adds nothing.
        /// </summary>
        private static string Where(string strWhere)
        {
            return strWhere != null && strWhere.Trim() != "" ? " and (" + strWhere + ")" : "";
        }

        /// <summary>
        /// 父类的下级数量按实际的子类重算 (no row counted when it is right already)
        /// </summary>
        private static string CountSons(string parid)
        {
            // parid is SQL text such as @ParID or @p1, not a value, and is pasted both into the
            // subquery and into the key.
            string count = "(select count(*) from PType where ParID_=" + parid + ")";
            // The count includes children marked Deleted, unlike GetTable, which leaves them out.
            return "update PType set Sonnum=" + count + " where PTypeID_=" + parid + " and isnull(Sonnum,0)<>" + count;
        }

        /// <summary>
        /// 全部类别
        /// </summary>
        public DataTable GetAllTable()
        {
            return Table("select " + Fields + " from PType where isnull(Deleted,0)=0 order by PTypeID_");
        }

        /// <summary>
        /// 编号是否已使用
        /// </summary>
        public bool Exists(string usercode)
        {
            // Matches any row with this UserCode, deleted ones included.
            return Table("select PTypeID_ from PType where UserCode=@p0", usercode).Rows.Count > 0;
        }

        /// <summary>
        /// 更新父类下级数量
        /// </summary>
        public bool UpdateParentSoncount(string Typeid, string Soncount)
        {
            // Both take the node's PTypeID_ first and write the value as given, with no recount.
            return util.FastSql("update PType set Soncount=@p1 where PTypeID_=@p0", Parameters(Typeid, Soncount)) > 0;
        }

        /// <summary>
        /// 更新父类所属数量
        /// </summary>
        public bool UpdateParentSonnum(string Typeid, string Sonnum)
        {
            return util.FastSql("update PType set Sonnum=@p1 where PTypeID_=@p0", Parameters(Typeid, Sonnum)) > 0;
        }

        /// <summary>
        /// 子类中字段SomeID的最大值, 0 when parid has no child
        /// </summary>
        public int GetMax(string parid, string SomeID)
        {
            // SomeID is a column name, bracketed with ] doubled. Its values are cast to bigint, so
            // a child with a non-numeric value in that column makes the query fail, and isnull
            // turns the no-children case into 0.
            DataTable dt = Table("select isnull(max(cast([" + SomeID.Replace("]", "]]") + "] as bigint)),0) from PType where ParID_=@p0", parid);
            // A maximum above Int32.MaxValue makes Convert.ToInt32 throw.
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// 类别名称得到其编号 (the parent id for its children), "" when there is none at level a
        /// </summary>
        public string GetNameToParid(string nfullname, int a)
        {
            // a is bound as text and compared with Leveal; when several nodes match, any one of
            // them may be returned.
            DataTable dt = Table("select PTypeID_ from PType where FullName=@p0 and Leveal=@p1", nfullname, a.ToString());
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 新子类的号: the greatest SomeID among parid's children, plus 1
        /// </summary>
        public int GetMaxId(string parid, string SomeID)
        {
            // For example, children holding 3, 7 and 12 give 13, and a parent with no children
            // gives 1.
            return GetMax(parid, SomeID) + 1;
        }

        /// <summary>
        /// 类别的下级数量和编号
        /// </summary>
        public DataTable GetTableSonum(string editionname, string typeid)
        {
            // editionname plays no part in the query.
            return Table("select PTypeID_ as TypeID_,Sonnum,Soncount,Leveal from PType where PTypeID_=@p0", typeid);
        }

        /// <summary>
        /// 有下级的类别
        /// </summary>
        public DataSet GetPtypeList(string editionname, string strWhere)
        {
            // Relies on the stored Sonnum, not on a child lookup, so the result is only as current
            // as the recounts.
            return util.GetResultBySql("select " + Fields + " from PType where isnull(Deleted,0)=0 and Sonnum>0" + Where(strWhere) + " order by PTypeID_");
        }

        /// <summary>
        /// 类别id的下级中符合条件的
        /// </summary>
        public DataSet GetPtypeListbytiaojian(string editionname, string strWhere, string id)
        {
            // id is bound as @p0, while strWhere is pasted as text.
            return util.GetResultBySql("select " + Fields + " from PType where isnull(Deleted,0)=0 and ParID_=@p0" + Where(strWhere) + " order by PTypeID_", Parameters(id));
        }

        /// <summary>
        /// 符合条件的全部节点
        /// </summary>
        public DataSet GetPtypeListBYONE(string editionname, string strWhere)
        {
            return util.GetResultBySql("select " + Fields + " from PType where isnull(Deleted,0)=0" + Where(strWhere) + " order by PTypeID_");
        }

        /// <summary>
        /// 子类数目
        /// </summary>
        public DataTable GetTable(string parid)
        {
            // Returns one row whose Soncount column holds the number of non-deleted children, 0
            // when there are none; the stored Soncount column is not read.
            return Table("select count(*) as Soncount from PType where ParID_=@p0 and isnull(Deleted,0)=0", parid);
        }

        /// <summary>
        /// 字段index含有values的节点
        /// </summary>
        public DataSet GetALLListByname(string editionname, string index, string values)
        {
            // index is a column name, bracketed with ] doubled. values is bound and matched
            // anywhere in the text, so ab finds xabc, and a % or _ inside values still acts as a
            // wildcard.
            return util.GetResultBySql("select " + Fields + " from PType where isnull(Deleted,0)=0 and [" + index.Replace("]", "]]") + "] like '%'+@p0+'%' order by PTypeID_", Parameters(values));
        }

        /// <summary>
        /// parid的全部下级
        /// </summary>
        public DataTable GetTableALL(string parid)
        {
            return Table("select " + Fields + " from PType where ParID_=@p0 and isnull(Deleted,0)=0 order by PTypeID_", parid);
        }

        public DataTable GetTableStr(string sqlstr)
        {
            // Runs sqlstr exactly as given and returns its first table.
            return util.GetResultBySql(sqlstr).Tables[0];
        }

        /// <summary>
        /// 删除一条数据; the parent's Sonnum follows
        /// </summary>
        public bool Delete(string TypeID_)
        {
            // The parent is read before the delete, because the row holding ParID_ is gone
            // afterwards. If TypeID_ does not exist, @ParID stays NULL and the recount matches no
            // row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("declare @ParID nvarchar(50) ");
            strSql.Append("select @ParID=ParID_ from PType where PTypeID_=@p0 ");
            strSql.Append("delete from PType where PTypeID_=@p0 ");
            strSql.Append(CountSons("@ParID"));
            return util.FastSql(strSql.ToString(), Parameters(TypeID_)) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_PType GetModel(string TypeID_)
        {
            DataTable dt = Table("select top 1 " + Fields + " from PType where PTypeID_=@p0", TypeID_);
            // Returns null when no row has this id.
            return dt.Rows.Count > 0 ? DataRowToModel(dt.Rows[0]) : null;
        }

        public bool Exists(string TypeID_, string ParID)
        {
            // True only when the node exists under this exact parent.
            return Table("select PTypeID_ from PType where PTypeID_=@p0 and ParID_=@p1", TypeID_, ParID).Rows.Count > 0;
        }

        private static SqlParameter[] ModelParameters(Model.Belrator_PType model)
        {
            // This order fixes @p0 to @p21 and must match the column lists in Add and Update.
            return Parameters(model.TypeID_, model.ParID, model.STypeID_, model.Leveal, model.Sonnum, model.Soncount, model.UserCode,
                model.FullName, model.BarCode, model.Standard, model.Type, model.Area, model.NamePy, model.Unit1, model.ColorIdList,
                model.SizeIdList, model.UseLifeDay, model.PerMitNo, model.Comment, model.obligate, model.obligate1, model.obligate2);
        }

        /// <summary>
        /// 增加一条数据; the parent's Sonnum follows
        /// </summary>
        public bool Add(Model.Belrator_PType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into PType(PTypeID_,ParID_,STypeID_,Leveal,Sonnum,Soncount,UserCode,FullName,BarCode,Standard,Type,Area,NamePy,Unit1,ColorIdList,SizeIdList,UseLifeDay,PerMitNo,Comment,obligate,obligate1,obligate2,Deleted) ");
            // Deleted is always 0 for a new row.
            strSql.Append("values (@p0,@p1,@p2,@p3,isnull(@p4,0),isnull(@p5,0),@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,0) ");
            // The new row is already in place when CountSons runs, so the count for parent @p1
            // includes it.
            strSql.Append(CountSons("@p1"));
            return util.FastSql(strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Belrator_PType model)
        {
            StringBuilder strSql = new StringBuilder();
            // Moving a node by changing ParID_ here recounts neither the old parent's Sonnum nor
            // the new one's.
            strSql.Append("update PType set ParID_=@p1,STypeID_=@p2,Leveal=@p3,Sonnum=isnull(@p4,0),Soncount=isnull(@p5,0),UserCode=@p6,FullName=@p7,");
            strSql.Append("BarCode=@p8,Standard=@p9,Type=@p10,Area=@p11,NamePy=@p12,Unit1=@p13,ColorIdList=@p14,SizeIdList=@p15,UseLifeDay=@p16,");
            strSql.Append("PerMitNo=@p17,Comment=@p18,obligate=@p19,obligate1=@p20,obligate2=@p21 where PTypeID_=@p0");
            return util.FastSql(strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据; the parent's Sonnum follows
        /// </summary>
        public bool Delete(string TypeID_, string ParID)
        {
            // Deletes only when the node sits under ParID, then recounts that parent.
            return util.FastSql("delete from PType where PTypeID_=@p0 and ParID_=@p1 " + CountSons("@p1"), Parameters(TypeID_, ParID)) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_PType GetModel(string TypeID_, string ParID)
        {
            DataTable dt = Table("select top 1 " + Fields + " from PType where PTypeID_=@p0 and ParID_=@p1", TypeID_, ParID);
            return dt.Rows.Count > 0 ? DataRowToModel(dt.Rows[0]) : null;
        }

        /// <summary>
        /// 职员尚无权限记录的商品
        /// </summary>
        public DataTable GetInsertData(string editionname)
        {
            // editionname is not used. Each of these three reads pairs every non-deleted employee
            // with every non-deleted item of one tree that still has no row in that tree's rights
            // table.
            return RightData("PType", "PTypeID_", "Belrator_PRight");
        }

        /// <summary>
        /// 职员尚无权限记录的仓库
        /// </summary>
        public DataTable GetInsertStockData(string editionname)
        {
            return RightData("KType", "KTypeID_", "Belrator_KRight");
        }

        /// <summary>
        /// Expects a table with Etypeid and RightID columns, as GetInsertStockData returns;
        /// editionname is not used.
        /// </summary>
        public string InsertStockStrsql(string editionname, DataTable dt)
        {
            return RightSql("Belrator_KRight", dt);
        }

        /// <summary>
        /// 职员尚无权限记录的科目
        /// </summary>
        public DataTable GetInsertAtypeData(string editionname)
        {
            return RightData("AType", "ATypeID_", "Belrator_ARight");
        }

        /// <summary>
        /// Same as InsertStockStrsql, but for Belrator_ARight, fed by GetInsertAtypeData.
        /// </summary>
        public string InsertAtypeStrsql(string editionname, DataTable dt)
        {
            return RightSql("Belrator_ARight", dt);
        }

        /// <summary>
        /// 权限表Belrator_{type}Right (P 商品, K 仓库, A 科目, B 往来单位) 的insert
        /// </summary>
        public string InsertStrsql(string type, DataTable dt)
        {
            // type is bracketed with ] doubled; for example, P gives [Belrator_PRight].
            return RightSql("[Belrator_" + type.Replace("]", "]]") + "Right]", dt);
        }

        private static DataTable RightData(string table, string id, string right)
        {
            StringBuilder strSql = new StringBuilder();
            // table, id and right are pasted as SQL text, and the callers above pass only fixed
            // names. The query is a cross join filtered by not exists: for example, 3 employees
            // and 4 items with 5 rights rows already present give 7 rows.
            strSql.Append("select e.ETypeID_ as Etypeid,t." + id + " as RightID from EType e," + table + " t ");
            strSql.Append("where isnull(e.Deleted,0)=0 and isnull(t.Deleted,0)=0 ");
            strSql.Append("and not exists (select * from " + right + " r where r.Etypeid=e.ETypeID_ and r.RightID=t." + id + ") ");
            strSql.Append("order by e.ETypeID_,t." + id);
            return util.GetResultBySql(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 每行(Etypeid, RightID)一条insert, the right given (RState 1)
        /// </summary>
        private static string RightSql(string right, DataTable dt)
        {
            StringBuilder strSql = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                // Each value is quoted with its single quotes doubled and prefixed with N for
                // Unicode. An empty table gives an empty string.
                strSql.Append("insert into " + right + "(Etypeid,RightID,RState) values (N'" + row["Etypeid"].ToString().Replace("'", "''")
                    + "',N'" + row["RightID"].ToString().Replace("'", "''") + "','1');");
            }
            return strSql.ToString();
        }

        public DataTable GetAtypeZT(string atypeid)
        {
            // Both methods delegate to a new Install instance.
            return new Install().GetAtypeZT(atypeid);
        }

        public DataTable GetIfRalmevelAtype(string etypeid, string atypeid)
        {
            return new Install().GetIfRalmevelAtype(etypeid, atypeid);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // where 1=1 lets Where append an and clause or nothing. Unlike the tree reads, this
            // includes deleted rows.
            return util.GetResultBySql("select " + Fields + " from PType where 1=1" + Where(strWhere) + " order by PTypeID_");
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetALLList(string editionname, string strWhere)
        {
            // editionname is ignored, so the result equals GetList(strWhere).
            return GetList(strWhere);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            // Top 0 or less adds no top, and filedOrder is pasted after order by.
            strSql.Append("select " + (Top > 0 ? "top " + Top + " " : "") + Fields + " from PType where 1=1" + Where(strWhere));
            strSql.Append(" order by " + filedOrder);
            return util.GetResultBySql(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_PType DataRowToModel(DataRow row)
        {
            Model.Belrator_PType model = new Model.Belrator_PType();
            // A null row returns null here, unlike the IMEI mapper, which returns an empty model.
            if (row == null)
            {
                return null;
            }
            // Every column must be present, because row[name] throws on a missing one; DBNull
            // values become empty strings.
            model.TypeID_ = row["TypeID_"].ToString();
            model.ParID = row["ParID"].ToString();
            model.STypeID_ = row["STypeID_"].ToString();
            model.Leveal = row["Leveal"].ToString();
            model.Sonnum = row["Sonnum"].ToString();
            model.Soncount = row["Soncount"].ToString();
            model.UserCode = row["UserCode"].ToString();
            model.FullName = row["FullName"].ToString();
            model.BarCode = row["BarCode"].ToString();
            model.Standard = row["Standard"].ToString();
            model.Type = row["Type"].ToString();
            model.Area = row["Area"].ToString();
            model.NamePy = row["NamePy"].ToString();
            model.Unit1 = row["Unit1"].ToString();
            model.ColorIdList = row["ColorIdList"].ToString();
            model.SizeIdList = row["SizeIdList"].ToString();
            model.UseLifeDay = row["UseLifeDay"].ToString();
            model.PerMitNo = row["PerMitNo"].ToString();
            model.Comment = row["Comment"].ToString();
            model.obligate = row["obligate"].ToString();
            model.obligate1 = row["obligate1"].ToString();
            model.obligate2 = row["obligate2"].ToString();
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts deleted rows too, as GetList does.
            return Convert.ToInt32(util.GetResultBySql("select count(1) from PType where 1=1" + Where(strWhere)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 分页获取数据列表: rows startIndex to endIndex (from 1)
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // An empty or null orderby falls back to PTypeID_.
            strSql.Append("select * from (select row_number() over (order by " + (string.IsNullOrEmpty(orderby) ? "PTypeID_" : orderby) + ") as Row,");
            // Row starts at 1 and both ends are inclusive, so 1 and 10 return the first ten rows.
            strSql.Append(Fields + " from PType where 1=1" + Where(strWhere) + ") TT where TT.Row between " + startIndex + " and " + endIndex);
            return util.GetResultBySql(strSql.ToString());
        }

        /// <summary>
        /// 新仓库对每个职员可见
        /// </summary>
        public bool InsertStock(string editionname, string ptypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Gives every non-deleted employee a Belrator_KRight row with RState '1' for this id,
            // skipping those who already have one, so a second call adds nothing.
            strSql.Append("insert into Belrator_KRight(Etypeid,RightID,RState) select ETypeID_,@p0,'1' from EType e ");
            strSql.Append("where isnull(e.Deleted,0)=0 and not exists (select * from Belrator_KRight r where r.Etypeid=e.ETypeID_ and r.RightID=@p0)");
            util.FastSql(strSql.ToString(), Parameters(ptypeid));
            // Returns true whatever the count, including when no row was added.
            return true;
        }

        public bool updateFieldValue(string strSql)
        {
            // strSql runs exactly as given; the result is true when FastSql reports more than
            // zero.
            return util.FastSql(strSql) > 0;
        }
    }
}
