using System.Data;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_TakeGiftPromotion 买赠促销
    /// </summary>
    public class Belrator_TakeGiftPromotion : Belrator_PromotionData
    {
        private const string Lines = "select Nub,BillNumberID,PromoPrice,BuyCoditionQty,Giftid,GiftUsercode,GiftFullname,GiftQty,Unitid,Unitname,Commet from Belrator_PromoRule_list where BillNumberID=@BillNumberID";

        public Belrator_TakeGiftPromotion()
        { }

        /// <summary>
        /// 促销单的规则明细
        /// </summary>
        public DataTable GetAllPromotionDatabyid(string billnumberid)
        {
            return Bill(Lines + " order by Nub", billnumberid);
        }

        /// <summary>
        /// 商品单位: each product of the accounting database without one gets its base unit
        /// </summary>
        public void InsertPtypeUnits(string editionname)
        {
            util.FastSql("insert into PtypeUnits(PTypeID_,UnitID_,UnitName,UnitRate) select PTypeID_,'1',Unit,1 from PType where Sonnum=0 and PTypeID_ not in (select PTypeID_ from PtypeUnits)");
        }

        /// <summary>
        /// 促销单的赠品
        /// </summary>
        public DataTable GetAllPromotionGiftData(string billnumberid)
        {
            return Bill(Lines + " and isnull(Giftid,'')<>'' order by Nub", billnumberid);
        }
    }
}
