/*
 * Business layer for promotion records, wrapping one WlgjDAL.Belrator_ManagePromotion instance per
 * object. Most methods forward straight to the DAL. The exceptions are GetModelList and
 * DataTableToList, which turn DAL rows into Model.Belrator_ManagePromotion objects through
 * dal.DataRowToModel, and GetAllList, which reuses this class's own GetList. Records are addressed
 * by an int Num, sometimes together with a ContentID_ string, as in Exists and the two-argument
 * Delete. Filters such as strWhere and filedOrder are passed on as raw strings without any
 * checking here.
 */
using System.Data;
using System.Collections.Generic;
using Model;
using WlgjDAL;
namespace IxmeRio
{
    /// <summary>
    /// 业务逻辑类Belrator_ManagePromotion 的摘要说明。
    /// </summary>
    public class Belrator_ManagePromotion
    {
        private readonly WlgjDAL.Belrator_ManagePromotion dal = new WlgjDAL.Belrator_ManagePromotion();
        public Belrator_ManagePromotion()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        /// <summary>
        /// Takes its argument as a string and returns the DAL's bool without parsing it.
        /// </summary>
        public bool updatepriority(string inti)
        {
            return dal.updatepriority(inti);
        }


        public int GetCount()
        {
            return dal.GetCount();
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ContentID_, int Num)
        {
            return dal.Exists(ContentID_, Num);
        }

        public DataTable GetTable(string starttime, string endtime)
        {
            return dal.GetTable(starttime,endtime);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.Belrator_ManagePromotion model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Belrator_ManagePromotion model)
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(string ContentID_, int Num)
        {

            return dal.Delete(ContentID_, Num);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string Numlist)
        {
            return dal.DeleteList(Numlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_ManagePromotion GetModel(int Num)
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
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_ManagePromotion> GetModelList(string strWhere)
        {
            // Only the first table of the DataSet is converted, and any further tables the DAL
            // returns are ignored.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_ManagePromotion> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_ManagePromotion> modelList = new List<Model.Belrator_ManagePromotion>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Belrator_ManagePromotion model;
                for (int n = 0; n < rowsCount; n++)
                {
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
            // Delegates to this class's GetList(string) overload with an empty strWhere instead of
            // calling the DAL directly.
            return GetList("");
        }

        /// <summary>
        /// 获得记录总数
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
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
        #endregion  BasicMethod
    }
}
