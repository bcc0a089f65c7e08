/*
 * Holds one line-item record as a mutable value bag: thirty-two private fields behind public
 * get/set properties, each getter returning its field and each setter replacing it. Unlike the
 * header class, Num here is an int that defaults to 0. Every other member, including quantities,
 * prices, discounts and dates, is a string stored exactly as given. Nothing validates, parses or
 * computes between properties, so values that look related, such as price, discount and discounted
 * price, only agree if they are set that way.
 */
namespace Model
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// After construction every string property reads null and Num reads 0, so an unset row number
    /// cannot be told apart from one set to zero.
    /// </summary>
    public class Belrator_CusCard_list
    {
        /// <summary>
        /// As an int this field cannot hold null or text, so any source value must be converted
        /// before assignment.
        /// </summary>
        private int _num;
        private string _stypeid_;
        private string _billnumberid;
        /// <summary>
        /// DetailRowID is stored as text, so "01" and "1" stay distinct values here.
        /// </summary>
        private string _detailrowid;
        private string _ColorID;
        private string _ColorName;
        private string _SizeID;
        private string _SizeName;
        private string _usedType;
        private string _ptypeid_;
        private string _ptypename;
        private string _ktypeid_;
        private string _ktypeid2_;
        private string _unitid_;
        private string _uintnum;
        private string _uintname;
        private string _uintrate;
        /// <summary>
        /// The four PDA-prefixed values are independent strings: with PDAPrice "10" and PDADiscount
        /// "0.8", PDADistPrice still reads null until it is set, because no member multiplies them.
        /// </summary>
        private string _pdaqty;
        private string _pdaprice;
        private string _pdadiscount;
        private string _pdadistprice;
        private string _goodsorder;
        private string _goodsnumber;
        private string _producedate;
        private string _validdate;
        private string _serial;
        private string _ParBarcode;
        private string _PackQty;
        private string _comment;
        private string _detailType;
        private string _orderID;
        private string stockuniqueid;

        /// <summary>
        /// Each accessor below carries the same NoInlining attribute, so every property access
        /// remains a separate call after JIT compilation; the stored and returned values are
        /// unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Belrator_CusCard_list()
        {
        }

        /// <summary>
        /// This class holds no reference to a header object; the same-named BillNumberID string on
        /// Belrator_CusCard is the only thing the two share.
        /// </summary>
        public string BillNumberID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._billnumberid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._billnumberid = value;
            }
        }

        public string DetailRowID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._detailrowid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._detailrowid = value;
            }
        }

        /// <summary>
        /// ColorID and ColorName, like SizeID and SizeName, are independent, so changing an ID does
        /// not refresh its name and a stale name stays until it is reassigned.
        /// </summary>
        public string ColorID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ColorID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ColorID = value;
            }
        }

        public string ColorName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ColorName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ColorName = value;
            }
        }

        public string Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._comment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._comment = value;
            }
        }

        /// <summary>
        /// The property name DetailType_ does not match its field _detailType in form, and this
        /// property is the only public way to reach that field.
        /// </summary>
        public string DetailType_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._detailType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._detailType = value;
            }
        }

        public string GoodSorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._goodsorder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._goodsorder = value;
            }
        }

        public string GoodsNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._goodsnumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._goodsnumber = value;
            }
        }

        public string KTypeID2_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ktypeid2_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ktypeid2_ = value;
            }
        }

        public string KTypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ktypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ktypeid_ = value;
            }
        }

        /// <summary>
        /// Example: after Num = 5 the getter returns 5; there is no range check, so negative values
        /// and int.MinValue are stored as they are.
        /// </summary>
        public int Num
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._num = value;
            }
        }

        public string OrderID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._orderID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._orderID = value;
            }
        }

        /// <summary>
        /// PackQty and PDAQty are separate text values; setting one never updates the other.
        /// </summary>
        public string PackQty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PackQty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PackQty = value;
            }
        }

        /// <summary>
        /// ParBarcode is stored verbatim, including any leading zeros or whitespace, because the
        /// setter does not trim.
        /// </summary>
        public string ParBarcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ParBarcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ParBarcode = value;
            }
        }

        public string PDADiscount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pdadiscount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._pdadiscount = value;
            }
        }

        public string PDADistPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pdadistprice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._pdadistprice = value;
            }
        }

        public string PDAPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pdaprice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._pdaprice = value;
            }
        }

        public string PDAQty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pdaqty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._pdaqty = value;
            }
        }

        /// <summary>
        /// ProduceDate and ValidDate are strings rather than DateTime, so no ordering between them
        /// is enforced; a ValidDate earlier than ProduceDate is accepted.
        /// </summary>
        public string ProduceDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._producedate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._producedate = value;
            }
        }

        public string PTypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ptypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ptypeid_ = value;
            }
        }

        public string PTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ptypename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ptypename = value;
            }
        }

        public string Serial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._serial;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._serial = value;
            }
        }

        public string SizeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SizeID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SizeID = value;
            }
        }

        public string SizeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SizeName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SizeName = value;
            }
        }

        public string STypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._stypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._stypeid_ = value;
            }
        }

        /// <summary>
        /// This property reads and writes stockuniqueid, the one field without an underscore
        /// prefix, and the two names differ only in the case of the first letter, so a rename of
        /// either must keep the pair matched and reflection lookups must use the property's casing.
        /// </summary>
        public string Stockuniqueid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockuniqueid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockuniqueid = value;
            }
        }

        /// <summary>
        /// UnitID_, UintName, UintNum and UintRate are kept apart: with UintRate "12" and PDAQty
        /// "3", no member yields 36, so any conversion between units has to be done outside this
        /// class.
        /// </summary>
        public string UnitID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._unitid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._unitid_ = value;
            }
        }

        public string UintName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._uintname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._uintname = value;
            }
        }

        public string UintNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._uintnum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._uintnum = value;
            }
        }

        public string UintRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._uintrate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._uintrate = value;
            }
        }

        public string UsedType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._usedType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._usedType = value;
            }
        }

        /// <summary>
        /// ValidDate, the last property, has no side effects like every other accessor, so repeated
        /// reads return the same reference until the setter runs again.
        /// </summary>
        public string ValidDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._validdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._validdate = value;
            }
        }
    }
}
