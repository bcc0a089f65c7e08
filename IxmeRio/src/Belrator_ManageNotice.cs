/*
 * Notice business layer: most methods forward to one shared data-layer object. GetModelList turns
 * the first table of a filtered query into a list of models by way of DataTableToList, which asks
 * the data layer to map each row. GetAllList reuses this class's own GetList with an empty filter.
 */
using System.Data;
using System.Collections.Generic;
using Model;
namespace IxmeRio
{
	/// <summary>
	/// 业务逻辑类Belrator_ManageNotice 的摘要说明。
	/// </summary>
	public class Belrator_ManageNotice
	{
		private readonly WlgjDAL.Belrator_ManageNotice dal=new WlgjDAL.Belrator_ManageNotice();
		public Belrator_ManageNotice()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
            return dal.GetMaxId(); 
		}
        public DataTable GetTable(string starttime, string endtime)
        {
            return dal.GetTable(starttime, endtime);
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string NoticeID_,int Num)
		{
            return dal.Exists(NoticeID_, Num);
		}
        public DataTable GetALluser()
        {
            return dal.GetALluser();
        }
		  
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.Belrator_ManageNotice model)
		{
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Belrator_ManageNotice model)
		{
            return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Num)
		{
            return dal.Delete(Num);
		}
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="NoticeID_"></param>
        public bool Delete(string NoticeID_, int Num)
        {
              return dal.Delete(NoticeID_, Num);
        } 
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Numlist )
		{
             // Numlist is one string forwarded as is; how its entries are separated is up to the
             // data layer.
             return dal.DeleteList(Numlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Belrator_ManageNotice GetModel(int Num)
		{
              return dal.GetModel(Num);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
            return dal.GetList(Top, strWhere, filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Belrator_ManageNotice> GetModelList(string strWhere)
		{
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read; if the returned DataSet has no tables, this index throws.
            return DataTableToList(ds.Tables[0]); 
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Belrator_ManageNotice> DataTableToList(DataTable dt)
		{
            List<Model.Belrator_ManageNotice> modelList = new List<Model.Belrator_ManageNotice>();
            // The row count is read once; an empty table skips the loop and yields an empty list,
            // never null.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Belrator_ManageNotice model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the data layer maps to null are dropped, so with 3 rows of which one
                    // maps to null, the list holds 2 models.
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
            // Goes through this class's GetList, so any change there also changes GetAllList; the
            // meaning of the empty filter is set by the data layer.
            return GetList(""); 
		}

		/// <summary>
		/// 获得查询分页数据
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
            // startIndex and endIndex are forwarded without checks; their base and whether
            // endIndex is inclusive are set by the data layer.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex); 
		}
		#endregion  BasicMethod
	}
}
