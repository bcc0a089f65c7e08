/*
 * Business-layer wrapper for belrator_cusstock: each method passes DbName and its arguments to one
 * DBUtility.PhoneInterface.belrator_cusstock instance and returns the result unchanged. Besides
 * the record methods, it forwards three checks, ifztExists, ifusedExists and ifoverExists, that
 * take a bill type id and vchcode together with EditionName. GetModelList is the only method that
 * combines calls, mapping the first table from GetList into models through DataTableToList.
 * GetAllList reuses GetList with an always-true filter.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using Model;

namespace BLL.Interface
{
	/// <summary>
	/// belrator_cusstock
	/// </summary>
	public class belrator_cusstock
	{

        /// <summary>
        /// Created with the object and reused for every call; no other state exists here.
        /// </summary>
        private readonly DBUtility.PhoneInterface.belrator_cusstock dal = new DBUtility.PhoneInterface.belrator_cusstock();

        #region PHONE直接生成调价单接口业务层状态获取

        /// <summary>
        /// PHONE直接生成调价单接口业务层状态获取
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            // Returns the data layer's state string for the bill number as is.
            return dal.gETsTATE(DbName, BillNumberID);
        }

        #endregion


        #region 单据内容修改


        /// <summary>
        ///直接修改客户库存单
        /// </summary>
        public bool ifztExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            // The three checks in this region differ only in the data-layer method they call. Each
            // returns that method's bool, keyed by billtypeid and vchcode within the EditionName
            // passed in.
            return dal.ifztExists(DbName, EditionName, billtypeid, vchcode);
        }

        /// <summary>
        ///直接修改客户库存单
        /// </summary>
        public bool ifusedExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            return dal.ifusedExists(DbName, EditionName, billtypeid, vchcode);
        }

        /// <summary>
        ///直接修改客户库存单
        /// </summary>
        public bool ifoverExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            return dal.ifoverExists(DbName, EditionName, billtypeid, vchcode);
        }

        #endregion

        #region BasicMethod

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
        public int Add(string DbName, Model.Belrator_BillIndex model)
        {
            // Insertion takes a Belrator_BillIndex model, while Update and GetModel use
            // belrator_cusstock.
            return dal.Add(DbName, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.belrator_cusstock model)
        {
            return dal.Update(DbName, model);
        }

        /// <summary>
        ///  删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Num)
        {

            // Deletes by integer row number Num; the next overload deletes by BillNumberID.
            return dal.Delete(DbName, Num);
        }
        /// <summary>
        ///  删除一条数据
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
        public Model.belrator_cusstock GetModel(string DbName, int Num)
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
        public List<Model.belrator_cusstock> GetModelList(string DbName, string strWhere)
        {
            DataSet ds = dal.GetList(DbName, strWhere);
            // Tables[0] must exist in the DataSet the data layer returns, or this line throws.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.belrator_cusstock> DataTableToList(DataTable dt)
        {
            List<Model.belrator_cusstock> modelList = new List<Model.belrator_cusstock>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.belrator_cusstock model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Null results from DataRowToModel are left out, so the list may have fewer
                    // items than the table has rows. An empty table gives an empty list.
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
            // " 1=1" holds for every row, so this returns all records through the single-filter
            // GetList.
            return GetList(DbName, " 1=1");
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            // strWhere reaches the data layer unchanged, in the same filter form as GetList.
            return dal.GetRecordCount(DbName, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The index bounds are interpreted by the data layer; nothing is checked here.
            return dal.GetListByPage(DbName, strWhere, orderby, startIndex, endIndex);
        }
        #endregion  BasicMethod

    }
}
