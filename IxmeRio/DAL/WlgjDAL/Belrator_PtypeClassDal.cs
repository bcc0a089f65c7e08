/*
 * Maintains product classes in Belrator_PtypeClass, one row per Nub. Add and Update share
 * ModelParameters, so both write the same five values, with a null Isstop stored as '0'. Add sets
 * Deleted to '0', while Update and updateLimt stamp xiwamaxtime with the server time. GetAList
 * returns only rows whose Deleted is '0' or null, and Delete removes the row itself rather than
 * setting Deleted.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_PtypeClass, product classes keyed by Nub
    /// </summary>
    public class Belrator_PtypeClassDal
    {
        public Belrator_PtypeClassDal()
        { }

        /// <summary>
        /// Shared by Exists, Delete and updateLimt; each call builds a fresh array.
        /// </summary>
        private static SqlParameter[] NubParameter(string nub)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Nub", SqlDbType.NVarChar,50)};
            parameters[0].Value = nub;
            return parameters;
        }

        /// <summary>
        /// 未删除的类别
        /// </summary>
        public DataSet GetAList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Deleted is compared as text, with null counted as '0'.
            strSql.Append("select Nub,Classname,Classtype,Comment,Deleted,Isstop,xiwamaxtime from Belrator_PtypeClass where isnull(Deleted,'0')='0'");
            // strWhere is added as raw SQL inside parentheses and joined to the Deleted test with
            // and; null or blank text adds nothing.
            if (strWhere != null && strWhere.Trim() != "")
            {
                strSql.Append(" and (" + strWhere + ")");
            }
            strSql.Append(" order by Nub");
            return util.GetResultBySql(strSql.ToString());
        }

        private static SqlParameter[] ModelParameters(Model.Belrator_PtypeClassEntity model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Nub", SqlDbType.NVarChar,50),
                    new SqlParameter("@Classname", SqlDbType.NVarChar,100),
                    new SqlParameter("@Classtype", SqlDbType.NVarChar,50),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@Isstop", SqlDbType.NVarChar,1)};
            parameters[0].Value = model.Nub;
            parameters[1].Value = model.Classname;
            parameters[2].Value = model.Classtype;
            parameters[3].Value = model.Comment;
            // A null Isstop becomes '0', so a class saved without a stop flag counts as not
            // stopped.
            parameters[4].Value = model.Isstop ?? "0";
            return parameters;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Belrator_PtypeClassEntity model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_PtypeClass(Nub,Classname,Classtype,Comment,Deleted,Isstop) ");
            strSql.Append("values (@Nub,@Classname,@Classtype,@Comment,'0',@Isstop)");
            return util.FastSql(strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Belrator_PtypeClassEntity model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_PtypeClass set Classname=@Classname,Classtype=@Classtype,Comment=@Comment,Isstop=@Isstop,");
            // Nub only selects the row, so Update cannot change it; a Nub with no row updates
            // nothing and gives false.
            strSql.Append("xiwamaxtime=getdate() where Nub=@Nub");
            return util.FastSql(strSql.ToString(), ModelParameters(model)) > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string nub)
        {
            // True when any row has this Nub, deleted or not, because Deleted is not tested here.
            return util.GetResultBySql("select Nub from Belrator_PtypeClass where Nub=@Nub", NubParameter(nub)).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string nub)
        {
            return util.FastSql("delete from Belrator_PtypeClass where Nub=@Nub", NubParameter(nub)) > 0;
        }

        /// <summary>
        /// 停用该类别
        /// </summary>
        public bool updateLimt(string nub)
        {
            // Sets Isstop to '1' and stamps the time; an Update with Isstop '0' sets it back.
            return util.FastSql("update Belrator_PtypeClass set Isstop='1',xiwamaxtime=getdate() where Nub=@Nub", NubParameter(nub)) > 0;
        }
    }
}
