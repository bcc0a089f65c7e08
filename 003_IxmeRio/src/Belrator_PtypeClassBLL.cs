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
        /// Unused by the shown methods; every result is fixed.
        /// </summary>
        private readonly WlgjDAL.Belrator_PtypeClassDal dal = new WlgjDAL.Belrator_PtypeClassDal();

        #region  ∑˘∫œWeb.UI ∂‘’˚∏ˆæÿ¿ÌµºµÕª©¥˙¬Î
        /// <summary>
        /// strWhere is ignored; the result is null, not an empty DataSet.
        /// </summary>
        public DataSet GetAList(string strWhere)
        {
            return null;
        }
        #endregion

        #region  BasicMethod

        /// <summary>
        /// ‘ˆº”“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public bool Add(Model.Belrator_PtypeClassEntity model)
        {
            return true;
        }
        /// <summary>
        /// ∏¸–¬“ª∏ˆ∂‘œÛ µÃÂ
        /// </summary>
        public bool Update(Model.Belrator_PtypeClassEntity model)
        {
            return true;
        }
        /// <summary>
        /// ÕÍ…∆¡–±Ì «∑Ò¥Ê‘⁄
        /// </summary>
        public bool Exists(string nub)
        {
            return true;
        }




        /// <summary>
        /// …æ≥˝“ª–
        /// </summary>
        public bool Delete(string nub)
        {
            return true;
        }




        /// <summary>
        /// —°‘Ò…Ë÷√øÏ≤›¡Ï¿‡–Õ ˝¡ø
        /// </summary>
        public bool updateLimt(string nub)
        {
            return true;
        }

        #endregion  BasicMethod
    }
}
