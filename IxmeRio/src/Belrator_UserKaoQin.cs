/*
 * Attendance wrapper. Each method forwards its arguments to the same-named method of its
 * WlgjDAL.Belrator_UserKaoQin instance and returns the DataTable, string or bool unchanged.
 */
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_UserKaoQin
    /// </summary>
    public class Belrator_UserKaoQin
    {
        private readonly WlgjDAL.Belrator_UserKaoQin dal=new WlgjDAL.Belrator_UserKaoQin();
        public Belrator_UserKaoQin()
        { }
        #region  BasicMethod
       
 




        /// <summary>
        /// ∏¯“‘ø÷«Ô
        /// </summary>
        public DataTable GETdAY(string TYPE,string month)
        {
            return dal.GETdAY(TYPE, month);
        }

        public string GetZHOUQI()
        {
            return dal.GetZHOUQI();
        }



        public bool ifweeks(string weeks)
        {
            return dal.ifweeks(weeks);
        }


        /// <summary>
        /// …æ≥˝øº«⁄
        /// </summary>
        public bool delete(string date, string type)
        {
           // Takes date before type, the reverse of GETdAY, which takes TYPE first. Both are
           // strings, so a swap still compiles.
           return dal.delete(date, type);
        }



        public bool ifdate(string weeks)
        {
            // ifweeks, ifdate and ifdatejiaban each take one string named weeks and differ only in
            // the data-layer method they call.
            return dal.ifdate(weeks);
        }


        public bool ifdatejiaban(string weeks)
        {
            return dal.ifdatejiaban(weeks);
        }

  
        #endregion  BasicMethod
    }
}
