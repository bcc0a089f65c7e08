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
		private readonly DBUtility.PhoneInterface.Daily dal;
        /// <summary>
        /// 查询最大ID
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public int GetMaxId(string DbName)
        {
            // Always returns 0, so any ID derived from this starts at 1.
            return 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, int Nub)
        {
            // Always true, so an existence check never blocks a later add or update.
            return true;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Daily model)
        {
            // Returns 0 for every model; callers cannot use the result as the new record's ID.
            return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Daily model)
        {
            // Reports success without reading the model, so a null model also yields true.
            return true;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Nub)
        {
            // Reports success even when no record with this Nub exists.
            return true;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string DbName, string Nublist)
        {
            // Nublist is not parsed, so an empty or malformed list still returns true.
            return true;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Daily GetModel(string DbName, int Nub)
        {
            // Always null; callers must check before reading fields.
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            // strWhere is ignored and the result is null, never an empty DataSet.
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Daily> GetModelList(string DbName, string strWhere)
        {
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Daily> DataTableToList(DataTable dt)
        {
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string DbName)
        {
            return null;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string DbName, string strWhere)
        {
            // Always 0, so page counts computed from it come out as zero pages.
            return 0;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Returns null for any range, including startIndex greater than endIndex.
            return null;
        }
	}
}
