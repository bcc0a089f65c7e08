/*
 * Passes each request for Belrator_PtypeClass data straight to one data-access object and returns
 * its result unchanged, adding no checks or logic of its own.
 */
using System.Data;
using WlgjDAL;
using Model;

namespace IxmeRio
{
    /// <summary>
    /// µ•Œª
    /// </summary>
    public class Belrator_PtypeClassBLL
    {
        /// <summary>
        /// Created along with each instance and never replaced, so every method of one instance
        /// works through this same data-access object.
        /// </summary>
        private readonly WlgjDAL.Belrator_PtypeClassDal dal = new WlgjDAL.Belrator_PtypeClassDal();

        #region  ∑˘∫œWeb.UI ∂‘’˚∏ˆæÿ¿ÌµºµÕª©¥˙¬Î
        public DataSet GetAList(string strWhere)
        {
            // The filter string goes to the data layer exactly as given; nothing here checks or
            // alters it.
            return dal.GetAList(strWhere);
        }
        #endregion

        #region  BasicMethod

        /// <summary>
        /// ‘ˆº”“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public bool Add(Model.Belrator_PtypeClassEntity model)
        {
            // The model is not validated here; the true or false result comes directly from the
            // data layer.
            return dal.Add(model);
        }
        /// <summary>
        /// ∏¸–¬“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public bool Update(Model.Belrator_PtypeClassEntity model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// ÕÍ…∆¡–±Ì «∑Ò¥Ê‘⁄
        /// </summary>
        public bool Exists(string nub)
        {
            return dal.Exists(nub);
        }




        /// <summary>
        /// …æ≥˝“ª–
        /// </summary>
        public bool Delete(string nub)
        {
            return dal.Delete(nub);
        }




        /// <summary>
        /// —°‘Ò…Ë÷√øÏ≤›¡Ï¿‡–Õ ˝¡ø
        /// </summary>
        public bool updateLimt(string nub)
        {
            // Like Exists and Delete, this takes the nub string and returns the data layer's
            // result as is.
            return dal.updateLimt(nub);
        }

        #endregion  BasicMethod
    }
}
