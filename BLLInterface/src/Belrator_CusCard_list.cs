/*
 * Business-layer wrapper over one DBUtility.PhoneInterface.Belrator_CusCard_list instance. Each
 * method passes the database name and its arguments straight through and returns the data layer's
 * result. Only GetModelList and DataTableToList do work here, turning the first table of a GetList
 * call into Belrator_CusCard_list models, and GetAllList calls GetList with an always-true filter.
 * Unlike Belrator_CusCard, this class offers GetMaxId, deletes by key only through BillNumberID,
 * and its Add accepts a Belrator_BillIndex_List model.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// Belrator_CusCard_list
	/// </summary>
	public class Belrator_CusCard_list
	{
      /// <summary>
      /// Shared by all methods for the life of the object; this class keeps no other fields.
      /// </summary>
      private readonly DBUtility.PhoneInterface.Belrator_CusCard_list dal = new DBUtility.PhoneInterface.Belrator_CusCard_list();
    
        #region BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
        {
            // The value is read from the data layer on each call; nothing is cached here.
            return dal.GetMaxId(DbName);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            return dal.Exists(DbName, BillNumberID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex_List model)
        {
            // Insertion takes a Belrator_BillIndex_List model, while Update and GetModel use
            // Belrator_CusCard_list.
            return dal.Add(DbName, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Belrator_CusCard_list model)
        {
            return dal.Update(DbName, model);
        }


        /// <summary>
        ///  删除一条数据
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {

            // The only delete by key here takes a BillNumberID; there is no overload by row number
            // Num as in Belrator_CusCard.
            return dal.Delete(DbName, BillNumberID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            return dal.DeleteList(DbName, Numlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_CusCard_list GetModel(string DbName, int Num)
        {

            return dal.GetModel(DbName, Num);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            return dal.GetList(DbName, strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(DbName, Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_CusCard_list> GetModelList(string DbName, string strWhere)
        {
            DataSet ds = dal.GetList(DbName, strWhere);
            // Assumes the returned DataSet has at least one table; Tables[0] throws otherwise.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_CusCard_list> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_CusCard_list> modelList = new List<Model.Belrator_CusCard_list>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Belrator_CusCard_list model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Null results from DataRowToModel are skipped, so an empty table, or one with
                    // only unmapped rows, returns an empty list rather than null.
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
            // Passes " 1=1" as the filter; it is true for every row, so all records are returned.
            return GetList(DbName, " 1=1");
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            return dal.GetRecordCount(DbName, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The paging bounds are passed through untouched and interpreted by the data layer.
            return dal.GetListByPage(DbName, strWhere, orderby, startIndex, endIndex);
        }
        #endregion  BasicMethod
    }
}
