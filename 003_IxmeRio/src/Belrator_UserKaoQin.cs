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
            return null;
        }

        /// <summary>
        /// Always null; callers splitting or parsing the period must check first.
        /// </summary>
        public string GetZHOUQI()
        {
            return null;
        }



        /// <summary>
        /// ifweeks, ifdate and ifdatejiaban always return true, so every date is treated as
        /// matching.
        /// </summary>
        public bool ifweeks(string weeks)
        {
            return true;
        }


        /// <summary>
        /// …æ≥˝øº«⁄
        /// </summary>
        public bool delete(string date, string type)
        {
           return true;
        }



        public bool ifdate(string weeks)
        {
            return true;
        }


        public bool ifdatejiaban(string weeks)
        {
            return true;
        }

  
        #endregion  BasicMethod
    }
}
