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
            return 0; 
		}
        /// <summary>
        /// Returns null for any date range; callers must check before binding.
        /// </summary>
        public DataTable GetTable(string starttime, string endtime)
        {
            return null;
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string NoticeID_,int Num)
		{
            return true;
		}
        public DataTable GetALluser()
        {
            return null;
        }
		  
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.Belrator_ManageNotice model)
		{
            return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Belrator_ManageNotice model)
		{
            return true;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Num)
		{
            return true;
		}
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="NoticeID_"></param>
        public bool Delete(string NoticeID_, int Num)
        {
              return true;
        } 
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Numlist )
		{
             return true;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Belrator_ManageNotice GetModel(int Num)
		{
              return null;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            return null;
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
            return null;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Belrator_ManageNotice> GetModelList(string strWhere)
		{
            return null; 
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Belrator_ManageNotice> DataTableToList(DataTable dt)
		{
            return null; 
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
            return null; 
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
            return 0; 
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
            return null; 
		}
		#endregion  BasicMethod
	}
}
