/*
 * Wraps the DBUtility.PhoneInterface.Daily data class for Daily records, passing the database name
 * and arguments of each call through to it and returning its result. GetModelList and
 * DataTableToList turn the first table of a query result into Model.Daily objects row by row
 * through the data layer's row mapper. GetAllList reuses this class's GetList rather than calling
 * the data layer itself.
 */
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
namespace BLL.Interface
{
	/// <summary>
	/// Daily
	/// </summary>
	public class Daily
	{
		/// <summary>
		/// Qualified in full, since an unqualified Daily here names this class itself.
		/// </summary>
		private readonly DBUtility.PhoneInterface.Daily dal = new DBUtility.PhoneInterface.Daily();
        /// <summary>
        /// 查询最大ID
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public int GetMaxId(string DbName)
        {
            return dal.GetMaxId(DbName);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, int Nub)
        {
            return dal.Exists(DbName, Nub);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Daily model)
        {
            return dal.Add(DbName, model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Daily model)
        {
            return dal.Update(DbName, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Nub)
        {
            return dal.Delete(DbName, Nub);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string DbName, string Nublist)
        {
            return dal.DeleteList(DbName, Nublist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Daily GetModel(string DbName, int Nub)
        {
            return dal.GetModel(DbName, Nub);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            // The filter string is handed on as given, with no checks in this class.
            return dal.GetList(DbName, strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Daily> GetModelList(string DbName, string strWhere)
        {
            DataSet ds = dal.GetList(DbName, strWhere);
            // Only the first table of the DataSet is converted; any other tables are ignored.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Daily> DataTableToList(DataTable dt)
        {
            List<Model.Daily> modelList = new List<Model.Daily>();
            int rowsCount = dt.Rows.Count;
            // An empty table yields an empty list, never null.
            if (rowsCount > 0)
            {
                Model.Daily model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows the data layer maps to null are skipped, so the list can be shorter
                    // than the table; for example, 5 rows with one null mapping give 4 models.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string DbName)
        {
            // Goes through this class's GetList, so both share one call path.
            return GetList(DbName, "");
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string DbName, string strWhere)
        {
            return dal.GetRecordCount(DbName, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The start and end indexes are passed on unchecked; how they bound the page is up to
            // the data layer.
            return dal.GetListByPage(DbName, strWhere, orderby, startIndex, endIndex);
        }
	}
}
