/*
 * Forwards image and file-path operations to DataSaveAPI.RalmevelDatabase.Datas. Every method
 * builds a new Datas instance for its single call, so this class keeps no state between calls.
 * Parameter order differs: images and GetRalmevelCYDatabase take EditionName before DbName, while
 * the update methods and GetPTypeImage take the database name first.
 */
using System.Data;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// BLL
	/// </summary>
	public class UpdateRalmevelDatabase
	{
        /// <summary>
        /// Arguments are forwarded in the order received, EditionName then DbName, which is the
        /// reverse of UpdateRalmevelDatabases.
        /// </summary>
        public string images(string EditionName, string DbName, string ptypeid)
        {
           return new DataSaveAPI.RalmevelDatabase.Datas().images(EditionName, DbName, ptypeid);

        }
         /// <summary>
        /// 更新Wlt数据库的文件路径
        /// </summary>
        /// <returns></returns>
        public string UpdateRalmevelDatabases(string dbname, string EditionName)
        {
            return new DataSaveAPI.RalmevelDatabase.Datas().UpdateRalmevelDatabaseData(dbname, EditionName);
        }

         /// <summary>
        /// 获取出错的货品图片
        /// </summary>
        /// <returns></returns>
        public object GetRalmevelCYDatabase(string EditionName, string xiwamaxtime, string xiwamaxnumber, string Table, string DbName)
        {
            // The result is returned as object, so callers must cast it to whatever type the data
            // layer produced. xiwamaxtime and xiwamaxnumber pass through as strings without
            // parsing.
            return new DataSaveAPI.RalmevelDatabase.Datas().GetRalmevelCYDatabase(EditionName, xiwamaxtime, xiwamaxnumber, Table, DbName);
        }
		 /// <summary>
        /// 更新往来单位Wlt数据库的文件路径
        /// </summary>
        /// <returns></returns>
        public string UpdateRalmevelDatabaseDealers(string DbName, string EditionName)
        {
            // DbName comes first here, matching UpdateRalmevelDatabases and not images.
            return new DataSaveAPI.RalmevelDatabase.Datas().UpdateRalmevelDatabaseDealers(DbName, EditionName);
        }
         /// <summary>
        /// 更新Wlt数据库的文件路径
        /// </summary>
        /// <returns></returns>
        public string UpdateRalmevelPicDatabases(string dbname, string EditionName)
        {
            // Calls UpdateRalmevelDatabase, not UpdateRalmevelDatabaseData, so it differs from
            // UpdateRalmevelDatabases despite the shared summary.
            return new DataSaveAPI.RalmevelDatabase.Datas().UpdateRalmevelDatabase(dbname, EditionName);
        }
          /// <summary>
        /// 获取货品图片
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public DataTable GetPTypeImage(string dbname, string EditionName, string ptypeid,string nubcount)
        {
            // nubcount is forwarded as a string with no numeric check.
            return new DataSaveAPI.RalmevelDatabase.Datas().GetPTypeImage(dbname, EditionName, ptypeid, nubcount);
        }
	}
}
