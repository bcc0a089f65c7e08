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
        private readonly WlgjDAL.Belrator_ManageRecommended dal = new WlgjDAL.Belrator_ManageRecommended();
        public Belrator_ManageRecommended()
        { }
        #region  BasicMethod

        /// <summary>
        /// ªÒ»°◊Ó¥Û Ù–‘”¶÷«
        /// </summary>
        public int GetMaxId()
        {
            return 0;
        }

        /// <summary>
        /// ª÷∏¥ ˝æ›
        /// </summary>
        public int GetCount()
        {
            return 0;
        }


        /// <summary>
        /// inti is a string and never parsed; non-numeric values also return true.
        /// </summary>
        public bool updatepriority(string inti)
        {
            return true;
        }

        /// <summary>
        /// «∑Ò¥Ê‘⁄∏√º«¬º
        /// </summary>
        public bool Exists(string PTypeID_, int Num)
        {
            return true;
        }

        /// <summary>
        /// ‘ˆº”“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public int Add(Model.Belrator_ManageRecommended model)
        {
            return 0;
        }

        /// <summary>
        /// ªÒ»°ø‡√ÊÀ˘”–∑¬–∂Œ Ù–‘
        /// </summary>


        public DataTable GetTable(string starttime,string endtime)
        {
            return null;
        }




        /// <summary>
        /// ∏¸–¬“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public bool Update(Model.Belrator_ManageRecommended model)
        {
            return true;
        }

        /// <summary>
        /// …æ≥˝“ª∏ˆ ˝æ›
        /// </summary>
        public bool Delete(int Num)
        {
            return true;
        }



        /// <summary>
        /// …æ≥˝“ª∏ˆ ˝æ›
        /// </summary>
        public bool Delete(string PTypeID_, int Num)
        {
            return true;
        }




        /// <summary>
        /// …æ≥˝“ª¡– ˝æ›
        /// </summary>
        public bool DeleteList(string Numlist)
        {
            return true;
        }


        /// <summary>
        /// µ•∏ˆ ˝æ›‘§¿¿
        /// </summary>
        public Model.Belrator_ManageRecommended GetModel(int Num)
        {
             return null;
        }

        /// <summary>
        /// ªÒ»°–°±Ì¡–±Ì
        /// </summary>
        public DataSet GetList(string strWhere)
        {
        return null;
        }




        /// <summary>
        /// ªÒ»°«∞º∏––ƒ⁄»›
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return null;
        }

        /// <summary>
        /// ªÒ»°–°±Ì¡–±Ì
        /// </summary>
        public List<Model.Belrator_ManageRecommended> GetModelList(string strWhere)
        {
            return null;
        }
        /// <summary>
        /// ªÒ»°–°±Ì¡–±Ì
        /// </summary>
        public List<Model.Belrator_ManageRecommended> DataTableToList(DataTable dt)
        {
            return null;
        }

        /// <summary>
        /// ªÒ»°¡–±Ì
        /// </summary>
        public DataSet GetAllList()
        {
             return null;
        }

        /// <summary>
        /// »°º«¬º◊‹ ˝
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return 0;
        }
        /// <summary>
        /// »°∑÷“≥¡–±Ì
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
           return null;
        }


        #endregion  BasicMethod
    }
}
