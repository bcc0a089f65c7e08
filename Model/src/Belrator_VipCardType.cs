namespace Model
{
    /// <summary>
    /// 会员卡类型表实体类
    /// </summary>
    public class Belrator_VipCardType
    {
		#region Model
		/// <summary>
		/// All fields are strings that default to null, with no parsing or range checks.
		/// </summary>
		private string _VipTypeID;
		private string _VipCardName;
		private string _DisType;
		private string _DisName;
		private string _PriceType;
		private string _PriceName;
		private string _VipCardJF;
		private string _Comment;
		/// <summary>
		/// 会员卡类型代码
		/// </summary>
		public string VipTypeID
		{
			set{ _VipTypeID=value;}
			get{return _VipTypeID;}
		}
		/// <summary>
		/// 会员卡类型名称
		/// </summary>
		public string VipCardName
		{
			set{ _VipCardName=value;}
			get{return _VipCardName;}
		}
		/// <summary>
		/// 折扣方案代码
		/// </summary>
		public string DisType
		{
			set{ _DisType=value;}
			get{return _DisType;}
		}
		/// <summary>
		/// 折扣方案名称
		/// </summary>
		public string DisName
		{
			set{ _DisName=value;}
			get{return _DisName;}
		}
		/// <summary>
		/// 价格政策代码
		/// </summary>
		public string PriceType
		{
			set{ _PriceType=value;}
			get{return _PriceType;}
		}
		/// <summary>
		/// 价格政策名称
		/// </summary>
		public string PriceName
		{
			set{ _PriceName=value;}
			get{return _PriceName;}
		}
		/// <summary>
		/// 需积分
		/// </summary>
		public string VipCardJF
		{
			set{ _VipCardJF=value;}
			get{return _VipCardJF;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Comment
		{
			set{ _Comment=value;}
			get{return _Comment;}
		}
		#endregion Model

    }
}
