/*
 * Reads and sets, for each login user, a see ('1') or not-see ('0') state on the nodes of six type
 * trees, each paired in Types with its right table. GetList returns one level of a tree, the
 * children of a parent, joined to that user's right rows. Update replaces the right of one node,
 * then uses GetList to recurse into every child, so a whole subtree gets the same state.
 * InstallBase gives '1' to every user for every node that has no right row yet. The public methods
 * fix the table pair and pass their other arguments through.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_Powers, which types a login user may see: one right a type and user
    /// (Etypeid = the login id, RightID = the type's id, RState '1' may see, '0' may not) in
    /// Belrator_PRight (商品), BRight (往来单位), KRight (仓库), ARight (科目), ERight (职员) and
    /// SRight (分支机构), over the type trees of the accounting tables.
    /// </summary>
    public class Belrator_Powers
    {
        /// <summary>
        /// 基本信息表, its right table
        /// </summary>
        internal static readonly string[][] Types = {
            new[] { "PType", "Belrator_PRight" }, new[] { "BType", "Belrator_BRight" }, new[] { "KType", "Belrator_KRight" },
            new[] { "AType", "Belrator_ARight" }, new[] { "EType", "Belrator_ERight" }, new[] { "SType", "Belrator_SRight" } };

        public Belrator_Powers()
        { }

        /// <summary>
        /// 下级类型及职员对它的权限; ZT, when given, keeps only that state
        /// </summary>
        protected static DataTable GetList(string table, string right, string ParId, string UserId, string ZT, string under)
        {
            // Table and right names are joined into the SQL text; only values go in as parameters.
            // The key column is the table name plus ID_ (PType gives PTypeID_), returned as
            // TypeID_ so callers read one column name for every tree.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select t." + table + "ID_ as TypeID_,t.ParID_,t.UserCode,t.FullName,t.Sonnum,isnull(r.RState,'0') as RState ");
            // The left join keeps nodes the user has no right row for, and the isnull above
            // reports them as '0', so an unset right reads as not-see.
            strSql.Append("from " + table + " t left join " + right + " r on r.RightID=t." + table + "ID_ and r.Etypeid=@UserId ");
            // An empty ZT turns the state filter off; '1' or '0' keeps only nodes whose state
            // matches, with a missing row counted as '0'.
            strSql.Append("where t.ParID_=@ParId and isnull(t.Deleted,0)=0 and (@ZT='' or isnull(r.RState,'0')=@ZT) ");
            // under works as an ID prefix: with under '' the pattern is '%' and every child
            // passes; with under 'A01' only IDs starting with A01 do.
            strSql.Append("and t." + table + "ID_ like @under+'%' order by t.UserCode");
            SqlParameter[] parameters = {
                    new SqlParameter("@ParId", SqlDbType.NVarChar,50),
                    new SqlParameter("@UserId", SqlDbType.NVarChar,50),
                    new SqlParameter("@ZT", SqlDbType.NVarChar,1),
                    new SqlParameter("@under", SqlDbType.NVarChar,50)};
            parameters[0].Value = ParId;
            parameters[1].Value = UserId;
            // Null ZT and under become '', so the SQL takes the no-filter branch instead of
            // comparing with NULL, which would match no row.
            parameters[2].Value = ZT ?? "";
            parameters[3].Value = under ?? "";
            return util.GetResultBySql(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 设置职员对类型及其全部下级的权限
        /// </summary>
        protected static bool Update(string table, string right, string Code, string ZT, string UserId)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Code", SqlDbType.NVarChar,50),
                    new SqlParameter("@ZT", SqlDbType.NVarChar,1),
                    new SqlParameter("@UserId", SqlDbType.NVarChar,50)};
            parameters[0].Value = Code;
            parameters[1].Value = ZT;
            parameters[2].Value = UserId;
            // Delete then insert in one batch replaces any right this user has on the node. The
            // insert selects from the type table, so a Code with no matching node inserts nothing.
            // When FastSql reports zero, false is returned before any child is visited.
            if (util.FastSql("delete from " + right + " where Etypeid=@UserId and RightID=@Code;insert into " + right + "(Etypeid,RightID,RState) select @UserId,@Code,@ZT from " + table + " where " + table + "ID_=@Code", parameters) == 0)
            {
                return false;
            }
            // GetList with empty filters lists every undeleted child of Code, and each child gets
            // the same Update, so the state spreads depth first down the subtree; the value
            // returned here reflects only this node's write.
            foreach (DataRow row in GetList(table, right, Code, UserId, "", "").Rows)
            {
                Update(table, right, row["TypeID_"].ToString(), ZT, UserId);
            }
            return true;
        }

        /// <summary>
        /// 获取所有权限职工
        /// </summary>
        public DataTable GetAllEmployee(string EditionName, string ParId, string UserId, string ZT)
        {
            return GetList("EType", "Belrator_ERight", ParId, UserId, ZT, "");
        }

        /// <summary>
        /// 设置职工权限
        /// </summary>
        public bool UpdateeType(string EditionName, string AtypeId, string PZT, string UserId)
        {
            return Update("EType", "Belrator_ERight", AtypeId, PZT, UserId);
        }

        /// <summary>
        /// 商品权限
        /// </summary>
        public DataTable GetPtypeList(string EditionName, string ParId, string UserId, string ZT)
        {
            return GetList("PType", "Belrator_PRight", ParId, UserId, ZT, "");
        }

        /// <summary>
        /// 新职员的权限: every type visible to a login user who has no right for it yet
        /// </summary>
        public void InstallBase(string EditionName)
        {
            foreach (string[] type in Types)
            {
                StringBuilder strSql = new StringBuilder();
                // Pairs every Belrator_User login with every node of the type table, deleted nodes
                // included, and gives each pair the state '1'.
                strSql.Append("insert into " + type[1] + "(Etypeid,RightID,RState) select u.LoginId,t." + type[0] + "ID_,'1' from Belrator_User u," + type[0] + " t ");
                // The not exists test leaves rights that are already stored, '0' or '1',
                // unchanged, so a second run adds rows only for new users or new nodes.
                strSql.Append("where not exists (select * from " + type[1] + " r where r.Etypeid=u.LoginId and r.RightID=t." + type[0] + "ID_)");
                util.FastSql(strSql.ToString());
            }
        }

        /// <summary>
        /// 往来单位权限
        /// </summary>
        public DataTable GetBtypeList(string EditionName, string ParId, string UserId)
        {
            // BType and KType lists pass '' as the state filter, so every child comes back
            // whatever its state.
            return GetList("BType", "Belrator_BRight", ParId, UserId, "", "");
        }

        /// <summary>
        /// 仓库权限
        /// </summary>
        public DataTable GetStockList(string EditionName, string ParId, string UserId)
        {
            return GetList("KType", "Belrator_KRight", ParId, UserId, "", "");
        }

        /// <summary>
        /// 科目权限: the children of aparidd under AtypeId; type, when given, keeps only that state
        /// </summary>
        public DataTable GetAtypeList(string EditionName, string AtypeId, string UserId, string aparidd, string type)
        {
            // Here the parent is aparidd and AtypeId is passed as the ID prefix, so only children
            // of aparidd whose ID starts with AtypeId come back; type is the state filter.
            return GetList("AType", "Belrator_ARight", aparidd, UserId, type, AtypeId);
        }

        /// <summary>
        /// 分支机构权限
        /// </summary>
        public DataTable GetStypeList(string EditionName, string ParId, string UserId, string ZT)
        {
            return GetList("SType", "Belrator_SRight", ParId, UserId, ZT, "");
        }

        /// <summary>
        /// 获取权限账号
        /// </summary>
        public DataTable GetUser(string EditionName)
        {
            // Lists the login ids whose rights the methods above read and set; rows whose Deleted
            // is anything but '0' or null are left out.
            return util.GetResultBySql("select LoginId,LoginName,EFullName from Belrator_User where isnull(Deleted,'0')='0' order by LoginId").Tables[0];
        }

        /// <summary>
        /// Each Update method below sets the given state on one node and its whole subtree for the
        /// user, through Update.
        /// </summary>
        public bool UpdatePtype(string EditionName, string PCode, string PZT, string UserId)
        {
            return Update("PType", "Belrator_PRight", PCode, PZT, UserId);
        }

        public bool UpdateBtype(string EditionName, string BCode, string BZT, string UserId)
        {
            return Update("BType", "Belrator_BRight", BCode, BZT, UserId);
        }

        public bool UpdateStock(string EditionName, string SCode, string SZT, string UserId)
        {
            return Update("KType", "Belrator_KRight", SCode, SZT, UserId);
        }

        public bool UpdateAType(string EditionName, string AtypeId, string PZT, string UserId)
        {
            return Update("AType", "Belrator_ARight", AtypeId, PZT, UserId);
        }

        public bool UpdateStype(string EditionName, string PCode, string PZT, string UserId)
        {
            return Update("SType", "Belrator_SRight", PCode, PZT, UserId);
        }
    }
}
