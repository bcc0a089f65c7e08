/*
 * Holds one price entry for a part in a given unit and price type.
 */
namespace Model
{
    public class PTypePrice
    {
        /// <summary>
        /// 1.系统行号
        /// </summary>
        private string _num;
        public string Num { set { _num = value; } get { return _num; } }
        /// <summary>
        /// 2.配件ID
        /// </summary>
        private string _ptypeid_;
        public string PTypeID_ { set { _ptypeid_ = value; } get { return _ptypeid_; } }
        /// <summary>
        /// 3.单位ID
        /// </summary>
        private string _unitid_;
        public string UnitID_ { set { _unitid_ = value; } get { return _unitid_; } }
        /// <summary>
        /// 4.价格类型
        /// </summary>
        private string _pricetype;
        public string PriceType { set { _pricetype = value; } get { return _pricetype; } }
        /// <summary>
        /// 5.价格
        /// </summary>
        private decimal _price;
        /// <summary>
        /// Price is the only non-string member: a decimal that reads 0 until set, so an unset price
        /// cannot be told from a real zero price. Decimal keeps base-ten amounts exact, so 0.1m +
        /// 0.2m equals 0.3m.
        /// </summary>
        public decimal Price { set { _price = value; } get { return _price; } }
        /// <summary>
        /// 备注
        /// </summary>
        private string _comment;
        public string Comment { set { _comment = value; } get { return _comment; } }
    }
}
