/*
 * Gives callers access to Belrator_PType records through one RenrevexDAL.Belrator_PType instance
 * held in a readonly field. Most methods pass their arguments unchanged to the same-named
 * data-layer method and return its result, but a few build on those calls. GetModelList fetches a
 * DataSet with dal.GetList, takes its first table and hands it to DataTableToList. DataTableToList
 * turns each row into a model through dal.DataRowToModel and drops any row for which that returns
 * null. GetAllList reuses this class's own GetList overload with an empty filter, and no call here
 * depends on another having run first.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.DBUtility;//Please add references
namespace IxmeRio
{
	/// <summary>
	/// Belrator_PType
	/// </summary>
	public class Belrator_PType
	{
		/// <summary>
		/// Built once per wrapper and never replaced, so every method uses the same data-access
		/// object, including the row conversion in DataTableToList.
		/// </summary>
		private readonly RenrevexDAL.Belrator_PType dal=new RenrevexDAL.Belrator_PType();
		public Belrator_PType()
		{}
		#region  BasicMethod
        //类别
        public DataTable GetAllTable()
        {
            return dal.GetAllTable();
        }
        /// <summary>
        /// Overloaded with Exists(TypeID_, ParID) further down; the one-string form is chosen only
        /// when a single argument is passed, and each form forwards to the matching dal overload.
        /// </summary>
        public bool Exists(string usercode)
        {
            return dal.Exists(usercode);
        }
        //更新父类下级数量
        public bool UpdateParentSoncount(string Typeid, string Soncount)
        {
            return dal.UpdateParentSoncount(Typeid, Soncount);
        }
        //更新父类所属数量
        public bool UpdateParentSonnum(string Typeid, string Sonnum)
        {
            return dal.UpdateParentSonnum(Typeid, Sonnum);
        }
        //获得最大id
        public int GetMax(string parid, string SomeID)
        {
            return dal.GetMax(parid, SomeID);

        }
        public string GetNameToParid(string nfullname, int a)
        {
            return dal.GetNameToParid(nfullname, a);
        }
        /// <summary>
		/// 获得当前最大ID
		/// </summary>
		/// <returns></returns>
        public int GetMaxId(string parid, string SomeID)
		{
            return dal.GetMaxId(parid, SomeID);
		}
		/// <summary>
		/// 根据对应父类得到子类数量
		/// </summary>
        public DataTable GetTableSonum(string editionname, string typeid)
		{
            return dal.GetTableSonum(editionname, typeid);
		}
		/// <summary>
		/// 获取类别列表
		/// </summary>
		public DataSet GetPtypeList(string editionname, string strWhere)
		{
            return dal.GetPtypeList(editionname, strWhere);
		}
		public DataSet GetPtypeListbytiaojian(string editionname, string strWhere, string id)
		{
			return dal.GetPtypeListbytiaojian(editionname, strWhere, id);
		}
		public DataSet GetPtypeListBYONE(string editionname, string strWhere)//根据下拉框的查询
		{
			return dal.GetPtypeListBYONE(editionname, strWhere);
		}

        // 获得子类数目
        public DataTable GetTable(string parid)
        {
            return dal.GetTable(parid);
        }
        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetALLListByname(string editionname, string index, string values)
        {
            return dal.GetALLListByname(editionname, index, values);
        }
        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataTable GetTableALL(string parid)
        {
            return dal.GetTableALL(parid);
        }
        /// <summary>
        /// The sqlstr text is handed to the data layer exactly as received; this wrapper neither
        /// builds nor inspects it.
        /// </summary>
        public DataTable GetTableStr(string sqlstr)
		{
            return dal.GetTableStr(sqlstr);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string TypeID_)
		{
			
			return dal.Delete(TypeID_);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Belrator_PType GetModel(string TypeID_)
		{
			
			return dal.GetModel(TypeID_);
		}

        /// <summary>
        /// Two-key overloads of Exists, Delete and GetModel take ParID alongside TypeID_, while the
        /// one-key overloads pass only TypeID_ to their dal counterparts.
        /// </summary>
        public bool Exists(string TypeID_, string ParID)
        {
            return dal.Exists(TypeID_, ParID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Belrator_PType model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Belrator_PType model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string TypeID_, string ParID)
        {
            return dal.Delete(TypeID_,ParID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_PType GetModel(string TypeID_, string ParID)
        {

            return dal.GetModel(TypeID_, ParID);
        }
        public DataTable GetInsertData(string editionname)
        {
            return dal.GetInsertData(editionname);
        }

        public DataTable GetInsertStockData(string editionname)
        {
            return dal.GetInsertStockData(editionname);
        }
        public string InsertStockStrsql(string editionname, DataTable dt)
        {
            return dal.InsertStockStrsql(editionname, dt);
        }

        public DataTable GetInsertAtypeData(string editionname)
        {
            return dal.GetInsertAtypeData(editionname);
        }
        public string InsertAtypeStrsql(string editionname, DataTable dt)
        {
            return dal.InsertAtypeStrsql(editionname, dt);
        }

        public DataTable GetAtypeZT(string atypeid)
        {
            return dal.GetAtypeZT(atypeid);
        }
        public DataTable GetIfRalmevelAtype(string etypeid, string atypeid)
        {
            return dal.GetIfRalmevelAtype(etypeid, atypeid);
        }
		#endregion  BasicMethod
        #region  ExtensionMethod

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetALLList(string editionname,string strWhere)
		{
			return dal.GetALLList(editionname,strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Belrator_PType> GetModelList(string strWhere)
		{
			// ds.Tables[0] is read at once, so a null DataSet throws NullReferenceException and a
			// DataSet with no tables throws before any conversion; only the first table is used
			// even if the DataSet holds more.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把DataTable转换成List
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public List<Model.Belrator_PType> DataTableToList(DataTable dt)
		{
			// Starts with an empty list that is always returned, so an empty table yields an empty
			// list rather than null, while a null dt throws when dt.Rows is read.
			List<Model.Belrator_PType> modelList = new List<Model.Belrator_PType>();
			int rowsCount = dt.Rows.Count;
			// The count check only skips the loop for an empty table; with rowsCount at 0 the for
			// loop alone would already do nothing.
			if (rowsCount > 0)
			{
				Model.Belrator_PType model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows are converted in table order and keep that order in the list; for
					// example, if dal.DataRowToModel returns null for the second row of a
					// three-row table, the result is a two-item list with the first and third
					// models.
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
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Calls this class's GetList(string) overload with an empty strWhere, so the result is
			// whatever dal.GetList returns for that filter.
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
			// startIndex and endIndex are forwarded as given; how the data layer counts them and
			// whether endIndex is inclusive is not decided here.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}
		#endregion  ExtensionMethod

        /// <summary>
        /// Belrator_BtypeLode has the same signature, but this one forwards to
        /// RenrevexDAL.Belrator_PType, so the string returned depends on that class.
        /// </summary>
        public string InsertStrsql(string type, DataTable dt)
        {
            return dal.InsertStrsql(type, dt);
        }

        public bool InsertStock(string editionname, string ptypeid)
        {
            return dal.InsertStock(editionname, ptypeid);
        }
        /// <summary>
        /// strSql is passed through unchanged, and the data layer's bool comes back as is, with no
        /// exception caught in between.
        /// </summary>
        public bool updateFieldValue(string strSql)
        {
            return dal.updateFieldValue(strSql);
        }
	}
}
