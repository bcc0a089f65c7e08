using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_Imagetype, the photo types (Belrator_ImageType)
    /// </summary>
    public class Belrator_Imagetype
    {
        public Belrator_Imagetype()
        { }

        private static SqlParameter[] Parameters(string typeid, string usercode = "", string name = "", string comment = "")
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@typeid", SqlDbType.NVarChar,50),
                    new SqlParameter("@usercode", SqlDbType.NVarChar,50),
                    new SqlParameter("@name", SqlDbType.NVarChar,100),
                    new SqlParameter("@comment", SqlDbType.NVarChar,200)};
            parameters[0].Value = typeid;
            parameters[1].Value = usercode;
            parameters[2].Value = name;
            parameters[3].Value = comment;
            return parameters;
        }

        /// <summary>
        /// 全部类型
        /// </summary>
        public DataTable GetList()
        {
            return util.GetResultBySql("select TypeID,UserCode,Name,Comment from Belrator_ImageType order by UserCode").Tables[0];
        }

        /// <summary>
        /// 按编号得到类型
        /// </summary>
        public DataTable GetListByid(string typeid)
        {
            return util.GetResultBySql("select TypeID,UserCode,Name,Comment from Belrator_ImageType where TypeID=@typeid", Parameters(typeid)).Tables[0];
        }

        /// <summary>
        /// 增加类型: 0 and a message in flag when the id, code or name is taken
        /// </summary>
        public int Add(string typeid, string userceode, string name, string commrnt, ref string flag)
        {
            if (util.GetResultBySql("select TypeID from Belrator_ImageType where TypeID=@typeid or UserCode=@usercode or Name=@name", Parameters(typeid, userceode, name, commrnt)).Tables[0].Rows.Count > 0)
            {
                flag = "编号或名称已存在";
                return 0;
            }
            flag = "";
            return util.FastSql("insert into Belrator_ImageType(TypeID,UserCode,Name,Comment) values (@typeid,@usercode,@name,@comment)", Parameters(typeid, userceode, name, commrnt));
        }

        /// <summary>
        /// 修改类型: 0 and a message in flag when the code or name is another type's or the type is not there
        /// </summary>
        public int update(string typeid, string userceode, string name, string commrnt, ref string flag)
        {
            if (util.GetResultBySql("select TypeID from Belrator_ImageType where TypeID<>@typeid and (UserCode=@usercode or Name=@name)", Parameters(typeid, userceode, name, commrnt)).Tables[0].Rows.Count > 0)
            {
                flag = "编号或名称已存在";
                return 0;
            }
            int rows = util.FastSql("update Belrator_ImageType set UserCode=@usercode,Name=@name,Comment=@comment where TypeID=@typeid", Parameters(typeid, userceode, name, commrnt));
            flag = rows > 0 ? "" : "类型不存在";
            return rows;
        }

        /// <summary>
        /// 删除类型: 0 while a photo has the type
        /// </summary>
        public int delete(string typeid)
        {
            return util.FastSql("delete from Belrator_ImageType where TypeID=@typeid and not " + Belrator_Image.InUse, Parameters(typeid));
        }

        /// <summary>
        /// 删除这一个类型, used or not
        /// </summary>
        public int deleteone(string typeid)
        {
            return util.FastSql("delete from Belrator_ImageType where TypeID=@typeid", Parameters(typeid));
        }
    }
}
