/*
 * Holds one header record as a plain mutable bag of values: thirty-two private fields, each
 * exposed through a public property whose getter returns the field and whose setter overwrites it.
 * No member validates, parses, converts or derives anything, so the class enforces no rules
 * between values. A caller reading a property gets back exactly the last assigned value, or the
 * type default if none was assigned. Every field but one is a string, including the quantity,
 * total and money values; LoginDate alone is a DateTime.
 */
namespace Model
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Instances are built with the parameterless constructor and filled in any order, since no
    /// setter reads or depends on another property.
    /// </summary>
    public class Belrator_CusCard
    {
        /// <summary>
        /// Num is a string here, whereas the line-item class keeps its Num as an int, so copying
        /// one to the other needs an explicit conversion such as int.Parse, which throws on null or
        /// non-numeric text.
        /// </summary>
        private string _num;
        private string _billnumberid;
        private string _loginid;
        private string _billCode;
        private string _loginname;
        private string _usertypeid;
        private string _userfullname;
        /// <summary>
        /// This is the only non-string field; left unset it holds DateTime.MinValue rather than
        /// null, so an unassigned login date cannot be told apart from a stored minimum value.
        /// </summary>
        private DateTime _logindate;
        /// <summary>
        /// Unlike LoginDate, the bill date is kept as text, so no format is checked, any ordering
        /// or arithmetic on it needs parsing first, and an unparseable value is stored without
        /// complaint.
        /// </summary>
        private string _billdate;
        private string _billtype;
        private string _billtypeid;
        private string _btypeid_;
        /// <summary>
        /// sumQty and sumTotal are text that nothing here recomputes, so they stay whatever was
        /// last assigned even if that disagrees with other data.
        /// </summary>
        private string _sumQty;
        private string _sumTotal;
        private string _ktypeid_;
        private string _ktypeid2_;
        private string _etypeid_;
        private string _dtypeid_;
        /// <summary>
        /// PreferenceMoney, PayMoney and the sums are strings, so a value such as "100.50" comes
        /// back exactly as "100.50", with no rounding or culture-dependent formatting applied.
        /// </summary>
        private string _preferencemoney;
        private string _payatypeid_;
        private string _payatypename;
        private string _paymoney;
        private string _pricetrack;
        private string _comment;
        private string _BarterType;
        private string _state;
        private string _vipCardID;
        private string _stypeid;
        private string _stypeid2;
        private string _BillCheckID;
        private string _BillCheckCode;
        private string _orderCode;

        /// <summary>
        /// NoInlining on the constructor and on each accessor keeps the JIT from inlining them, so
        /// every property read or write stays a real method call; removing the attribute would not
        /// change what values are stored or returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Belrator_CusCard()
        {
        }

        /// <summary>
        /// The setter, like every setter below, does no null check or trimming and raises no change
        /// notification, so assigning null or an empty string is accepted and later read back
        /// unchanged.
        /// </summary>
        public string Num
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

        public string BillCheckCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BillCheckCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._BillCheckCode = value;
            }
        }

        public string BillCheckID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BillCheckID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._BillCheckID = value;
            }
        }

        /// <summary>
        /// This property starts with a lower-case letter, unlike most others, and reflection
        /// lookups such as Type.GetProperty are case-sensitive by default, so a name-based lookup
        /// must match this casing exactly; the same holds for sumTotal.
        /// </summary>
        public string sumQty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sumQty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._sumQty = value;
            }
        }

        public string sumTotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sumTotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._sumTotal = value;
            }
        }

        public string BarterType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BarterType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._BarterType = value;
            }
        }

        /// <summary>
        /// Stypeid and Stypeid2 are stored independently; nothing requires them to differ, or both
        /// to be set.
        /// </summary>
        public string Stypeid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._stypeid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._stypeid = value;
            }
        }

        public string Stypeid2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._stypeid2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._stypeid2 = value;
            }
        }

        /// <summary>
        /// BillNumberID is also a property name on Belrator_CusCard_list, but neither class holds a
        /// reference to the other, so the same-named string is the only thing they share.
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

        public string BillCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._billCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._billCode = value;
            }
        }

        public string LoginId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._loginid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._loginid = value;
            }
        }

        public string LoginName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._loginname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._loginname = value;
            }
        }

        public string UserTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._usertypeid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._usertypeid = value;
            }
        }

        public string UserFullName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._userfullname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._userfullname = value;
            }
        }

        /// <summary>
        /// Example: a new instance returns DateTime.MinValue here; after assigning DateTime.Now the
        /// getter returns that same value, with its Kind kept as stored.
        /// </summary>
        public DateTime LoginDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._logindate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._logindate = value;
            }
        }

        public string BillDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._billdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._billdate = value;
            }
        }

        public string BillType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._billtype;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._billtype = value;
            }
        }

        public string BillTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._billtypeid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._billtypeid = value;
            }
        }

        public string BTypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._btypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._btypeid_ = value;
            }
        }

        /// <summary>
        /// KTypeID_ and KTypeID2_ are separate fields that may hold equal values or be null; the
        /// line-item class has its own pair with the same names, which is not linked to these.
        /// </summary>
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

        public string ETypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._etypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._etypeid_ = value;
            }
        }

        public string DTypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._dtypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._dtypeid_ = value;
            }
        }

        public string PreferenceMoney
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._preferencemoney;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._preferencemoney = value;
            }
        }

        /// <summary>
        /// PayATypeID_ and PayATypeName have no link between them; setting one never updates the
        /// other, so keeping them consistent falls to whoever assigns them.
        /// </summary>
        public string PayATypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._payatypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._payatypeid_ = value;
            }
        }

        public string PayATypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._payatypename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._payatypename = value;
            }
        }

        public string PayMoney
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._paymoney;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._paymoney = value;
            }
        }

        public string PriceTrack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pricetrack;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._pricetrack = value;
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
        /// State is free text with no list of allowed values here, so any string, including null,
        /// is accepted.
        /// </summary>
        public string State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._state;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._state = value;
            }
        }

        public string OrderCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._orderCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._orderCode = value;
            }
        }

        /// <summary>
        /// VipCardID, the last property, has no side effects like the rest, so repeated reads
        /// return the same reference until the setter runs again.
        /// </summary>
        public string VipCardID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._vipCardID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._vipCardID = value;
            }
        }
    }
}
