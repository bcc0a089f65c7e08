/*
 * Keeps one address and port for each name in Belrator_PcSet. InsertData updates the row for a
 * name, and inserts one only when no row was updated. GetData returns every row, ordered by name.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_PcSet, one connection setting a name
    /// </summary>
    public class Belrator_PcSet
    {
        public Belrator_PcSet()
        { }

        /// <summary>
        /// 录入数据: a name saved before gets the new address and port
        /// </summary>
        public bool InsertData(string name, string ipadd, string port)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@name", SqlDbType.NVarChar,50),
                    new SqlParameter("@ipadd", SqlDbType.NVarChar,100),
                    new SqlParameter("@port", SqlDbType.NVarChar,20)};
            parameters[0].Value = name;
            parameters[1].Value = ipadd;
            parameters[2].Value = port;
            // A positive count from the update means the name was already saved, so the insert is
            // skipped; with zero rows updated, the same parameter array feeds the insert below.
            if (util.FastSql("update Belrator_PcSet set ipadd=@ipadd,port=@port where name=@name", parameters) > 0)
            {
                return true;
            }
            return util.FastSql("insert into Belrator_PcSet(name,ipadd,port) values (@name,@ipadd,@port)", parameters) > 0;
        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        public DataTable GetData()
        {
            return util.GetResultBySql("select name,ipadd,port from Belrator_PcSet order by name").Tables[0];
        }
    }
}
