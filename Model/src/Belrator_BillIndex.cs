/*
 * Holds one record of forty string values, each exposed through a get and set pair that stores and
 * returns its argument unchanged. The class has no constructor logic, validation or links between
 * members, so every value is null until assigned and setting one never changes another. Totals,
 * quantities, money amounts, dates and flags are all kept as text, so parsing and consistency
 * checks belong to the callers that fill and read the record. Every accessor is marked NoInlining,
 * which keeps it as a separate call at run time.
 */
using System.Runtime.CompilerServices;

namespace Model
{
	public class Belrator_BillIndex
	{
		/// <summary>
		/// Each backing field is touched only by its own property, and the properties are declared
		/// in a different order, so pair them by name, not by position.
		/// </summary>
		private string _PosID;

		private string _num;

		private string _billnumberid;

		private string _loginid;

		private string _billCode;

		private string _loginname;

		private string _usertypeid;

		private string _userfullname;

		private string _logindate;

		private string _billdate;

		private string _billtype;

		private string _billtypeid;

		/// <summary>
		/// The trailing underscore is part of both the field name and the public property name
		/// (BTypeID_); dropping it renames the member every caller uses.
		/// </summary>
		private string _btypeid_;

		/// <summary>
		/// Quantity and total are strings, so a caller that sums or compares them must parse them
		/// first: compared as text, "10" sorts before "9" because '1' precedes '9'.
		/// </summary>
		private string _sumQty;

		private string _sumTotal;

		/// <summary>
		/// The value is kept as a plain string, and no encoding, length limit or content check is
		/// applied here.
		/// </summary>
		private string _BillImage;

		private string _ktypeid_;

		private string _IfEditBill;

		/// <summary>
		/// This value is independent of _ktypeid_, and the same holds for the CargoID/CargoID2,
		/// CargoName/CargoName2 and Stypeid/Stypeid2 pairs: setting one member leaves its partner
		/// unchanged.
		/// </summary>
		private string _ktypeid2_;

		private string _etypeid_;

		private string _dtypeid_;

		private string _CargoID;

		private string _CargoID2;

		private string _CargoName;

		private string _CargoName2;

		/// <summary>
		/// No value here is computed from another, so sumTotal, PreferenceMoney and PayMoney are
		/// each assigned separately and this class never keeps them consistent.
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

		private string _explain;

		/// <summary>
		/// The getter returns exactly what the setter last stored, or null if the property was
		/// never set.
		/// </summary>
		public string CargoID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._CargoID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._CargoID = value;
			}
		}

		public string CargoID2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._CargoID2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._CargoID2 = value;
			}
		}

		public string CargoName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._CargoName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._CargoName = value;
			}
		}

		public string CargoName2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._CargoName2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._CargoName2 = value;
			}
		}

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

		/// <summary>
		/// Property names here are mixed in case, as with PosID, sumQty and Stypeid, and code
		/// matching by name must use each spelling exactly.
		/// </summary>
		public string PosID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PosID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PosID = value;
			}
		}

		/// <summary>
		/// This value is a string rather than a bool, so any text is accepted; which values count
		/// as yes or no is decided by the code that reads it.
		/// </summary>
		public string IfEditBill
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._IfEditBill;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._IfEditBill = value;
			}
		}

		public string BillImage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._BillImage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._BillImage = value;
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
		/// The casing differs from the backing field _billnumberid, and only the property name is
		/// visible to callers.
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

		/// <summary>
		/// This property is spelled LoginId, while Belrator_AutoSignSet uses loginid, so copying
		/// between the two classes needs an explicit name mapping.
		/// </summary>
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
		/// LoginDate and BillDate are strings with no fixed layout, so comparing or ordering them
		/// as text only works if every writer uses the same format.
		/// </summary>
		public string LoginDate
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

		/// <summary>
		/// Belrator_ARight spells its Etypeid without the trailing underscore, so the two names
		/// cannot be matched directly.
		/// </summary>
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
		/// PayATypeID_ and PayATypeName are stored separately, and setting one does not look up or
		/// update the other.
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
		/// This value accepts any string, and no set of allowed values is checked on assignment.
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

		/// <summary>
		/// This is the last property, and as with the others, its setter only stores the value and
		/// triggers no further work.
		/// </summary>
		public string Explain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._explain;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._explain = value;
			}
		}
	}
}
