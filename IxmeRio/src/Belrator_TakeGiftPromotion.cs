/*
 * Promotion query wrapper over a WlgjDAL.Belrator_TakeGiftPromotion instance. Each method passes
 * its arguments through unchanged and returns the data layer's result where there is one. The
 * Etype, Stype, btype and Ptype lookups take the edition name plus a bill id; the other lookups
 * take the bill id alone.
 */
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    /// <summary>
    /// ¥ÊªıµÿÃ· ¡ŒÿÕ∆π„≤ﬂ“‘
    /// </summary>
    public class Belrator_TakeGiftPromotion
    {
        private readonly WlgjDAL.Belrator_TakeGiftPromotion dal = new WlgjDAL.Belrator_TakeGiftPromotion();

        public DataTable GetAllPromotionDatabyid(string billnumberid)
        {
            return dal.GetAllPromotionDatabyid(billnumberid);
        }

        /// <summary>
        /// ªÒ»° ’µ•¬º»Î ˝æ›
        /// </summary>
        public DataTable GetPrmnotionData(string comment, string cusid, string eid, string sid, string pid, string ludanstartdate, string ludanenddate, string starttime, string endtime)
        {
          // All nine parameters are strings passed by position: comment, cusid, eid, sid, pid,
          // then the ludan start and end dates, then starttime and endtime. A swapped pair still
          // compiles, so keep this order.
          return dal.GetPrmnotionData(comment, cusid, eid, sid, pid, ludanstartdate, ludanenddate, starttime, endtime);
        }


        /// <summary>
        /// ’‘∑Ω µµ•Œªid≤Â»ÎPtypeUnits±Ì
        /// </summary>
        public void InsertPtypeUnits(string editionname)
        {
            // Returns nothing, so the caller gets no count or flag from this write and learns of a
            // failure only through an exception.
            dal.InsertPtypeUnits(editionname);
        }

        /// <summary>
        /// ªÒ»°≤Ÿ◊˜±⁄–°“∫¿Ú≤Ÿ◊˜¬º”–µÿÃ· ¡Œÿ◊ÓÕ∑
        /// </summary>
        public DataTable GetAllPromotionData(string billnumberid)
        {
          // Takes only the bill id, like GetAllPromotionDatabyid and GetAllPromotionGiftData.
          return dal.GetAllPromotionData(billnumberid);
        }

        /// <summary>
        /// ªÒ»°≤Ÿ◊˜±⁄–°“∫¿Ú∏˙◊Ÿøÿ÷∆∑Ω’Î
        /// </summary>
        public DataTable GetAllPromotionEtypeData(string editionname, string billnumberid)
        {
            return dal.GetAllPromotionEtypeData(editionname, billnumberid);
        }

        /// <summary>
        /// ªÒ»°≤Ÿ◊˜±⁄–°“∫¿Ú∏˙∑÷ππøÚ«¯øÿ÷∆∑Ω’Î
        /// </summary>
        public DataTable GetAllPromotionStypeData(string editionname, string billnumberid)
        {
            return dal.GetAllPromotionStypeData(editionname, billnumberid);
        }

        /// <summary>
        /// ªÒ»°≤Ÿ◊˜±⁄–°“∫¿Ú∏˙øÕªßøÚ«¯øÿ÷∆∑Ω’Î
        /// </summary>
        public DataTable GetAllPromotionbtypeData(string editionname, string billnumberid)
        {
           return dal.GetAllPromotionbtypeData(editionname, billnumberid);
        }

        /// <summary>
        /// ªÒ»° ’µ•¬º»Î µÕ∑∏˙ÀÊ≤˙ æ ˝¡ø
        /// </summary>
        public DataTable GetAllPromotionPtypeData(string editionname, string billnumberid)
        {
           return dal.GetAllPromotionPtypeData(editionname, billnumberid);
        }

        /// <summary>
        /// ªÒ»°…ÃΩª√Ê∞Â¿Ô∏˜∏ˆ¿‡–Õ≤ªÕ¨µÿÃ· ±ºØ∫œµ∏◊”
        /// </summary>
        public DataTable GetAllPromotionGiftData(string billnumberid)
        {
           return dal.GetAllPromotionGiftData(billnumberid);
        }
    }
}
