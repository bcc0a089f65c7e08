/*
 * Recommended-item business layer: most methods forward to one shared data-layer object and return
 * its result unchanged. GetModelList and DataTableToList build typed models from the first table
 * of a filtered query, asking the data layer to convert each row. GetAllList reuses this class's
 * own GetList with an empty filter, and no input is checked here.
 */
using System.Data;
using System.Collections.Generic;
using WlgjDAL;
using Model;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_ManageRecommended
    /// </summary>
    public class Belrator_ManageRecommended
    {
        /// <summary>
        /// Readonly and created with the wrapper; the list building below also calls its
        /// DataRowToModel.
        /// </summary>
        private readonly WlgjDAL.Belrator_ManageRecommended dal = new WlgjDAL.Belrator_ManageRecommended();
        public Belrator_ManageRecommended()
        { }
        #region  BasicMethod

        /// <summary>
        /// ªÒ»°◊Ó¥Û Ù–‘”¶÷«
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// ª÷∏¥ ˝æ›
        /// </summary>
        public int GetCount()
        {
            return dal.GetCount();
        }


        public bool updatepriority(string inti)
        {
            // inti is a string forwarded unchanged; any conversion to a number happens in the data
            // layer.
            return dal.updatepriority(inti);
        }

        /// <summary>
        /// «∑Ò¥Ê‘⁄∏√º«¬º
        /// </summary>
        public bool Exists(string PTypeID_, int Num)
        {
            // Exists and the two-argument Delete both key on PTypeID_ together with Num.
            return dal.Exists(PTypeID_, Num);
        }

        /// <summary>
        /// ‘ˆº”“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public int Add(Model.Belrator_ManageRecommended model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// ªÒ»°ø‡√ÊÀ˘”–∑¬–∂Œ Ù–‘
        /// </summary>


        public DataTable GetTable(string starttime,string endtime)
        {
            return dal.GetTable(starttime, endtime);
        }




        /// <summary>
        /// ∏¸–¬“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public bool Update(Model.Belrator_ManageRecommended model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// …æ≥˝“ª∏ˆ ˝æ›
        /// </summary>
        public bool Delete(int Num)
        {
            // This Delete keys on Num alone; the other overload adds PTypeID_.
            return dal.Delete(Num);
        }



        /// <summary>
        /// …æ≥˝“ª∏ˆ ˝æ›
        /// </summary>
        public bool Delete(string PTypeID_, int Num)
        {
            return dal.Delete(PTypeID_, Num);
        }




        /// <summary>
        /// …æ≥˝“ª¡– ˝æ›
        /// </summary>
        public bool DeleteList(string Numlist)
        {
            // Numlist arrives as a single string; how it is split is decided in the data layer.
            return dal.DeleteList(Numlist);
        }


        /// <summary>
        /// µ•∏ˆ ˝æ›‘§¿¿
        /// </summary>
        public Model.Belrator_ManageRecommended GetModel(int Num)
        {
             return dal.GetModel(Num);
        }

        /// <summary>
        /// ªÒ»°–°±Ì¡–±Ì
        /// </summary>
        public DataSet GetList(string strWhere)
        {
        return dal.GetList(strWhere);
        }




        /// <summary>
        /// ªÒ»°«∞º∏––ƒ⁄»›
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top, strWhere and filedOrder pass through in order; a Top of zero or less is not
            // rejected here.
            return dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// ªÒ»°–°±Ì¡–±Ì
        /// </summary>
        public List<Model.Belrator_ManageRecommended> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is used; a DataSet with no tables makes Tables[0] throw.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ªÒ»°–°±Ì¡–±Ì
        /// </summary>
        public List<Model.Belrator_ManageRecommended> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_ManageRecommended> modelList = new List<Model.Belrator_ManageRecommended>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Belrator_ManageRecommended model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped, so for 5 rows where 2 map to null the result has 3
                    // items; an empty table returns an empty list.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// ªÒ»°¡–±Ì
        /// </summary>
        public DataSet GetAllList()
        {
             // Calls this class's GetList rather than the data layer directly, so it follows any
             // change made there.
             return GetList("");
        }

        /// <summary>
        /// »°º«¬º◊‹ ˝
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// »°∑÷“≥¡–±Ì
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
           // Paging bounds are forwarded as given; their numbering is defined by the data layer.
           return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }


        #endregion  BasicMethod
    }
}
