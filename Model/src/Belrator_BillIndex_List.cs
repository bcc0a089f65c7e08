namespace Model
{
    /// <summary>
    /// One detail line of a bill, passed between screens and storage. Every value except Num is
    /// held as text, so quantities, prices, discounts, rates and dates must be parsed by whoever
    /// uses them. Nothing here checks or converts input; null, empty or non-numeric text is stored
    /// as given.
    /// </summary>
    public class Belrator_BillIndex_List
    {
        //定义字段

        /// <summary>
        /// 合计
        /// </summary>
        private string _DistTotal;

        /// <summary>
        /// 编号
        /// </summary>
        private int _num;

        /// <summary>
        /// 类型ID 销售类型区分
        /// </summary>
        private string _stypeid_;


        /// <summary>
        /// 单据ID
        /// </summary>
        private string _billnumberid;

        /// <summary>
        /// 详细行编号
        /// </summary>
        private string _detailrowid;

        /// <summary>
        /// 颜色ID
        /// </summary>
        private string _ColorID;
        /// <summary>
        /// 颜色名称
        /// </summary>
        private string _ColorName;

        /// <summary>
        /// 尺码ID
        /// </summary>
        private string _SizeID;

        /// <summary>
        /// 尺码名称
        /// </summary>
        private string _SizeName;

        /// <summary>
        /// 金额类型ID
        /// </summary>
        private string _usedType;

        /// <summary>
        /// 商品ID
        /// </summary>
        private string _ptypeid_;

        /// <summary>
        /// 商品名称
        /// </summary>
        private string _ptypename;

        /// <summary>
        /// 仓库ID
        /// </summary>
        private string _ktypeid_;

        /// <summary>
        /// 仓库ID2
        /// </summary>
        private string _ktypeid2_;

        /// <summary>
        /// 单位ID
        /// </summary>
        private string _unitid_;

        /// <summary>
        /// 单位数量
        /// </summary>
        private string _uintnum;

        /// <summary>
        /// 单位名称
        /// </summary>
        private string _uintname;

        /// <summary>
        /// 单位比率
        /// </summary>
        private string _uintrate;

        /// <summary>
        /// 箱数量
        /// </summary>
        private string _pdaqty;

        /// <summary>
        /// 箱进价
        /// </summary>
        private string _pdaprice;

        /// <summary>
        /// 箱折扣
        /// </summary>
        private string _pdadiscount;

        /// <summary>
        /// 箱折扣价
        /// </summary>
        private string _pdadistprice;

        /// <summary>
        /// 外部订单号
        /// </summary>
        private string _goodsorder;

        /// <summary>
        /// 物流单号
        /// </summary>
        private string _goodsnumber;

        /// <summary>
        /// 生产日期
        /// </summary>
        private string _producedate;

        /// <summary>
        /// 有效日期
        /// </summary>
        private string _validdate;

        /// <summary>
        /// 序列号
        /// </summary>
        private string _serial;

        /// <summary>
        /// 条码
        /// </summary>
        private string _ParBarcode;

        /// <summary>
        /// 箱数
        /// </summary>
        private string _PackQty;

        /// <summary>
        /// 优惠金额
        /// </summary>
        private string _PreferenTotal;

        /// <summary>
        /// 库存数量
        /// </summary>
        private string _StockQty;

        /// <summary>
        /// 备注
        /// </summary>
        private string _comment;

        /// <summary>
        /// 　1:盘亏　-1:盘盈
        /// </summary>
        private string _detailType;

        /// <summary>
        /// 　订单的详细行编号有值　说明是从Data_orderdetail方来的,没有关联的话为空　修改的时候用来关联库存用
        /// </summary>
        private string _orderID;

        /// <summary>
        ///  选择的库存的唯一ID
        /// </summary>
        private string stockuniqueid;

        /// <summary>
        /// 库存数量
        /// </summary>
        public string StockQty
        {
            // Stock on hand for the chosen item, kept beside the line so a screen can show it
            // without another lookup. It is text like the other quantities.
            get { return _StockQty; }
            set { _StockQty = value; }
        }

        /// <summary>
        /// 金额类型ID
        /// </summary>
        public string UsedType
        {
            // Amount type ID for the line, kept as given.
            get { return _usedType; }
            set { _usedType = value; }
        }

        /// <summary>
        /// 合计
        /// </summary>
        public string DistTotal
        {
            // Line total after discount, as text. Nothing here recomputes it when quantity, price
            // or discount change, so callers must keep it consistent themselves.
            get { return _DistTotal; }
            set { _DistTotal = value; }
        }

        /// <summary>
        /// 优惠金额
        /// </summary>
        public string PreferenTotal
        {
            // Discount amount for the line, as text; it is stored separately from DistTotal and
            // not derived from it here.
            get { return _PreferenTotal; }
            set { _PreferenTotal = value; }
        }

        /// <summary>
        /// 箱数
        /// </summary>
        public string PackQty
        {
            // Number of cartons, as text.
            get { return _PackQty; }
            set { _PackQty = value; }
        }

        /// <summary>
        /// 条码
        /// </summary>
        public string ParBarcode
        {
            get { return _ParBarcode; }
            set { _ParBarcode = value; }
        }
        /// <summary>
        /// 选择的库存的唯一ID
        /// </summary>
        public string Stockuniqueid
        {
            // Unique ID of the stock record picked for this line. The getter and setter use the
            // same field.
            get { return stockuniqueid; }
            set { stockuniqueid = value; }
        }
        /// <summary>
        /// 尺码ID
        /// </summary>
        public string SizeID
        {
            get { return _SizeID; }
            set { _SizeID = value; }
        }
        /// <summary>
        /// 颜色ID
        /// </summary>
        public string ColorID
        {
            get { return _ColorID; }
            set { _ColorID = value; }
        }
        /// <summary>
        /// 颜色名称
        /// </summary>
        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; }
        }
        /// <summary>
        /// 尺码名称
        /// </summary>
        public string SizeName
        {
            get { return _SizeName; }
            set { _SizeName = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public int Num
        {
            // The only numeric member. It defaults to 0 until set, unlike the string members,
            // which default to null.
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// 　1:盘亏　-1:盘盈
        /// </summary>
        public string DetailType_
        {
            // Per the field comment, "1" marks a stocktake loss and "-1" a stocktake gain. The
            // value is text, so callers compare strings or parse it before using it as a sign.
            get { return _detailType; }
            set { _detailType = value; }
        }

        /// <summary>
        /// 单据ID
        /// </summary>
        public string BillNumberID
        {
            // ID of the bill this line belongs to; together with DetailRowID it identifies the
            // line.
            get { return _billnumberid; }
            set { _billnumberid = value; }
        }

        /// <summary>
        /// 详细行编号
        /// </summary>
        public string DetailRowID
        {
            get { return _detailrowid; }
            set { _detailrowid = value; }
        }

        /// <summary>
        /// 类型ID
        /// </summary>
        public string STypeID_
        {
            // Type ID that tells sale types apart, per the field comment.
            get { return _stypeid_; }
            set { _stypeid_ = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string PTypeID_
        {
            get { return _ptypeid_; }
            set { _ptypeid_ = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string PTypeName
        {
            get { return _ptypename; }
            set { _ptypename = value; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string KTypeID_
        {
            // Warehouse ID. KTypeID2_ holds a second warehouse ID beside it.
            get { return _ktypeid_; }
            set { _ktypeid_ = value; }
        }

        /// <summary>
        /// 仓库ID2
        /// </summary>
        public string KTypeID2_
        {
            get { return _ktypeid2_; }
            set { _ktypeid2_ = value; }
        }

        /// <summary>
        /// 单位ID
        /// </summary>
        public string UnitID_
        {
            get { return _unitid_; }
            set { _unitid_ = value; }
        }

        /// <summary>
        /// 单位数量
        /// </summary>
        public string UintNum
        {
            // Quantity in the chosen unit. UintRate holds that unit's ratio; both are text.
            get { return _uintnum; }
            set { _uintnum = value; }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string UintName
        {
            get { return _uintname; }
            set { _uintname = value; }
        }

        /// <summary>
        /// 单位比率
        /// </summary>
        public string UintRate
        {
            get { return _uintrate; }
            set { _uintrate = value; }
        }

        /// <summary>
        /// 箱数量
        /// </summary>
        public string PDAQty
        {
            // The PDA-prefixed members hold carton quantity, purchase price, discount and
            // discounted price. They are separate text values, and none is calculated from another
            // here.
            get { return _pdaqty; }
            set { _pdaqty = value; }
        }

        /// <summary>
        /// 箱进价
        /// </summary>
        public string PDAPrice
        {
            get { return _pdaprice; }
            set { _pdaprice = value; }
        }

        /// <summary>
        /// 箱折扣
        /// </summary>
        public string PDADiscount
        {
            get { return _pdadiscount; }
            set { _pdadiscount = value; }
        }

        /// <summary>
        /// 箱折扣价
        /// </summary>
        public string PDADistPrice
        {
            get { return _pdadistprice; }
            set { _pdadistprice = value; }
        }

        /// <summary>
        /// 外部订单号
        /// </summary>
        public string GoodSorder
        {
            get { return _goodsorder; }
            set { _goodsorder = value; }
        }

        /// <summary>
        /// 物流单号
        /// </summary>
        public string GoodsNumber
        {
            get { return _goodsnumber; }
            set { _goodsnumber = value; }
        }

        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProduceDate
        {
            // Production and expiry dates are held as text, so their format is whatever the caller
            // writes.
            get { return _producedate; }
            set { _producedate = value; }
        }

        /// <summary>
        /// 有效日期
        /// </summary>
        public string ValidDate
        {
            get { return _validdate; }
            set { _validdate = value; }
        }

        /// <summary>
        /// 序列号
        /// </summary>
        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        /// <summary>
        /// 　订单的详细行编号有值　说明是从Data_orderdetail方来的,没有关联的话为空　修改的时候用来关联库存用
        /// </summary>
        public string OrderID
        {
            // Per the field comment, this holds the order detail row ID when the line came from
            // Data_orderdetail and is empty otherwise; when editing, it is used to link the line
            // back to stock. Clearing it drops that link.
            get { return _orderID; }
            set { _orderID = value; }
        }
    }
}
