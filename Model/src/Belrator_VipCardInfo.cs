/*
 * Holds one membership card record as plain text values. Each public property simply stores into
 * and returns its own private string field, with no validation, trimming or type conversion. Any
 * parsing or checking of dates, codes and numbers is left to the code that fills or reads the
 * object.
 */
namespace Model
{
    /// <summary>
    /// 会员卡信息表实体类
    /// </summary>
    public class Belrator_VipCardInfo
    {
		#region Model
		/// <summary>
		/// Fields start as null, so a property that was never set returns null rather than an empty
		/// string.
		/// </summary>
		private string _VipCardID;
		/// <summary>
		/// Nothing here requires the card ID or card number to be unique or non-empty.
		/// </summary>
		private string _VipCardNO;
		private string _VipPerson;
		private string _VipTypeID;
		private string _SexType;
		/// <summary>
		/// Birthday, creation date and end date are kept as strings, and no date format or ordering
		/// between them is enforced.
		/// </summary>
		private string _VipBirthday;
		private string _VipTel;
		private string _VipAddress;
		private string _PostCode;
		private string _VipIDCard;
		private string _Distribute;
		private string _CreateDate;
		private string _VipCardName;
		private string _EndDate;
		private string _xiwamaxnumber;
		private string _NamePy;
		private string _BTypeID;
		private string _Comment;
		public string VipCardID
		{
			set{ _VipCardID=value;}
			get{return _VipCardID;}
		}
		public string VipCardNO
		{
			set{ _VipCardNO=value;}
			get{return _VipCardNO;}
		}
		public string VipPerson
		{
			set{ _VipPerson=value;}
			get{return _VipPerson;}
		}
		/// <summary>
		/// Same name and type as VipTypeID on Belrator_VipCardType, but no link between the two is
		/// enforced here.
		/// </summary>
		public string VipTypeID
		{
			set{ _VipTypeID=value;}
			get{return _VipTypeID;}
		}
		public string SexType
		{
			set{ _SexType=value;}
			get{return _SexType;}
		}
		public string VipBirthday
		{
			set{ _VipBirthday=value;}
			get{return _VipBirthday;}
		}
		public string VipTel
		{
			set{ _VipTel=value;}
			get{return _VipTel;}
		}
		public string VipAddress
		{
			set{ _VipAddress=value;}
			get{return _VipAddress;}
		}
		public string PostCode
		{
			set{ _PostCode=value;}
			get{return _PostCode;}
		}
		public string VipIDCard
		{
			set{ _VipIDCard=value;}
			get{return _VipIDCard;}
		}
		public string Distribute
		{
			set{ _Distribute=value;}
			get{return _Distribute;}
		}
		public string CreateDate
		{
			set{ _CreateDate=value;}
			get{return _CreateDate;}
		}
		public string VipCardName
		{
			set{ _VipCardName=value;}
			get{return _VipCardName;}
		}
		public string EndDate
		{
			set{ _EndDate=value;}
			get{return _EndDate;}
		}
		public string Xiwamaxnumber
		{
			// The property name differs from its field only in the capital X, and both hold the
			// same value.
			set{ _xiwamaxnumber=value;}
			get{return _xiwamaxnumber;}
		}
		public string NamePy
		{
			set{ _NamePy=value;}
			get{return _NamePy;}
		}
		public string BTypeID
		{
			set{ _BTypeID=value;}
			get{return _BTypeID;}
		}
		public string Comment
		{
			set{ _Comment=value;}
			get{return _Comment;}
		}
		#endregion Model

    }
}
