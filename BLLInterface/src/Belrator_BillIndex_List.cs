/*
 * Business-layer wrapper for Model.Belrator_BillIndex_List records over one
 * DBUtility.PhoneInterface.Belrator_BillIndex_List instance held in dal. Most methods forward to
 * it unchanged. GetModelList runs GetList and turns the first table into models through
 * DataTableToList, which drops rows that the data layer maps to null. GetAllList reuses GetList
 * with an empty filter.
 */
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL.Interface
{
    /// <summary>
    /// 业务逻辑类Belrator_BillIndex_List 的摘要说明。
    /// </summary>
    public class Belrator_BillIndex_List
    {
        /// <summary>
        /// Created once per business object and shared by every method; readonly prevents replacing
        /// it.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_BillIndex_List dal = new DBUtility.PhoneInterface.Belrator_BillIndex_List();
        #region  BasicMethod

        /// <summary>
        /// Nothing is cached in this class, so every call goes back to the data layer.
        /// </summary>
        public int GetMaxId(string DbName)
        {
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
        public int Add(string EDITIONNAME, string DbName, Model.Belrator_BillIndex_List model)
        {
            // Unlike the other methods here, the edition name comes first and DbName second. Both
            // are strings, so swapping them at a call site still compiles.
            return dal.Add(EDITIONNAME, DbName, model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Belrator_BillIndex_List model)
        {
            return dal.Update(DbName, model);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {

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
        public Model.Belrator_BillIndex_List GetModel(string DbName, int Num)
        {

            // The lookup is by the int Num, while Exists and Delete take the string BillNumberID.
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
        public List<Model.Belrator_BillIndex_List> GetModelList(string DbName, string strWhere)
        {
            DataSet ds = dal.GetList(DbName, strWhere);
            // Tables[0] is read directly, so the DataSet must contain at least one table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将查询的表格转为list
        /// </summary>
        public List<Model.Belrator_BillIndex_List> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_BillIndex_List> modelList = new List<Model.Belrator_BillIndex_List>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Belrator_BillIndex_List model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are dropped, so three rows with one null give a two-item list.
                    // A table with no rows yields an empty list, not null.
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
            // Routes through the two-argument GetList with an empty filter.
            return GetList(DbName, "");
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
            // Paging bounds and the order string are forwarded unchecked.
            return dal.GetListByPage(DbName, strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
    }
}
