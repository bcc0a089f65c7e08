/*
 * Provides the business layer for Model.Plan records on top of RenrevexDAL.Belrator_Plan. Most
 * methods forward straight to the data layer. GetModelList fetches a DataSet through the data
 * layer's GetList and hands its first table to DataTableToList, which asks the data layer to map
 * each row to a model. GetAllList reuses GetList with an empty filter string.
 */
using System.Data;
using System.Collections.Generic;
using Model;
namespace IxmeRio
{
	/// <summary>
	/// Belrator_Plan
	/// </summary>
	public class Belrator_Plan
	{
		private readonly RenrevexDAL.Belrator_Plan dal=new RenrevexDAL.Belrator_Plan();
		public Belrator_Plan()
		{}

        #region 查询数据
        public DataTable GetTable(string starttime, string endtime)
        {
            return dal.GetTable(starttime, endtime);
        }
        #endregion

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Nub)
		{
			return dal.Exists(Nub);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.Plan model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Plan model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Nub)
		{
			
			return dal.Delete(Nub);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Nublist)
		{
			return dal.DeleteList(Nublist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Plan GetModel(int Nub)
		{
			
			return dal.GetModel(Nub);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		public List<Model.Plan> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads Tables[0] without a check, so a DataSet with no tables throws instead of
			// returning an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Plan> DataTableToList(DataTable dt)
		{
			List<Model.Plan> modelList = new List<Model.Plan>();
			// Rows.Count is read once before the loop. An empty table skips the loop and yields an
			// empty list, never null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Model.Plan model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows the data layer maps to null are dropped, so a 5-row table with 1 null
					// mapping yields a list of 4.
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
		public DataSet GetAllList()
		{
			// Passes an empty filter string; which rows come back then depends on how the data
			// layer treats an empty condition.
			return GetList("");
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// startIndex and endIndex go through unchanged, so whether the range is inclusive or
			// zero-based is decided in the data layer.
			return dal.GetListByPage(strWhere,orderby,startIndex,endIndex);
		}
	}
}
