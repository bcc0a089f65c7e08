/*
 * Turns query results from the data-access layer into typed lists of report rows for business
 * bills, bill attachments and procurement statistics. Each public query method creates a new
 * DBUtility.InterfaceDB.GetBusinessBillListReport, passes its own arguments on in order, and hands
 * the returned DataSet to Rows. Rows converts the first table into a list of the requested nested
 * row type through a JSON round trip with Json.NET. The nested row types are plain string-property
 * holders, so the mapping rests entirely on result column names matching property names. No state
 * is shared between calls, and no call order is required.
 */
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace BLL.Interface
{
	/// <summary>
	/// Groups the report row types with the query methods that return lists of them, so callers
	/// reach the row types as nested names.
	/// </summary>
	public class GetBusinessBillListReport
	{
		/// <summary>
		/// One row of the business bill list. Every field is a string, including quantities,
		/// prices, totals and dates, so a caller doing arithmetic or date comparison must parse the
		/// text itself.
		/// </summary>
		public class BusinessBillListReport
		{
			/// <summary>
			/// The backing fields hold only what the setters store. No property validates, trims or
			/// converts, so a value read back is exactly the string last assigned, or null if the
			/// query returned no matching column.
			/// </summary>
			private string billNumberID;

			private string unitRate;

			private string stockUniqueID;

			private string goodsOrder;

			private string goodsNumber;

			private string produceDate;

			/// <summary>
			/// ProduceDate and ValidDate are independent strings. Nothing checks that one comes
			/// before the other, and either stays null when the result has no column of that name.
			/// </summary>
			private string validDate;

			private string serial;

			private string orderID;

			private string pTypeId;

			private string pTypeCode;

			private string pStandard;

			private string pType;

			private string pTypeName;

			private string kTypeCode;

			private string kTypeName;

			private string unit;

			private string discountMoney;

			private string unitQty;

			private string price;

			private string total;

			/// <summary>
			/// Discount, DiscountPrice and DiscountTotal are stored exactly as the query delivers
			/// them. No property here works out DiscountPrice from Price and Discount.
			/// </summary>
			private string discount;

			private string discountPrice;

			private string payMoneyAccount;

			private string discountTotal;

			private string retailprice;

			private string remark;

			private string barCode;

			/// <summary>
			/// This field is named unitId_, but its property is unitID_. The two differ only in the
			/// case of the "ID" letters, so search for both spellings when renaming.
			/// </summary>
			private string unitId_;

			private string dlyorder;

			/// <summary>
			/// UsedType is both a value on each row and a filter parameter of GetList, but nothing
			/// in this class links the two.
			/// </summary>
			private string usedType;

			private string colorID;

			private string sizeID;

			private string color;

			private string size;

			/// <summary>
			/// BillID and BillNumberID are separate properties filled from separate columns. This
			/// class never copies one into the other.
			/// </summary>
			private string billID;

			private string comment;

			private string unitNum;

			private string passQty;

			private string detailType;

			/// <summary>
			/// PreferenTotal, BargainTotal, DiscountTotal and Total are independent strings. None
			/// is calculated from the others here, so any relation among them comes only from the
			/// query.
			/// </summary>
			private string preferenTotal;

			private string bargainTotal;

			/// <summary>
			/// KTypeID_ and KTypeID2_ are paired with KTypeName and KTypeName2, giving two separate
			/// sets of K-type values on one row.
			/// </summary>
			private string kTypeID_;

			private string kTypeID2_;

			private string kTypeName2;

			/// <summary>
			/// Rows matches result columns against property names, not field names. If a property
			/// is renamed without also renaming its column, it is left null after the next query.
			/// </summary>
			public string BillNumberID
			{
				// NoInlining stops the JIT from inlining this accessor into its callers, so each
				// read or write is a real method call. Every accessor and constructor in this file
				// carries the same attribute.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return billNumberID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					billNumberID = value;
				}
			}

			public string UnitRate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unitRate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unitRate = value;
				}
			}

			public string StockUniqueID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return stockUniqueID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					stockUniqueID = value;
				}
			}

			public string GoodsOrder
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return goodsOrder;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					goodsOrder = value;
				}
			}

			public string GoodsNumber
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return goodsNumber;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					goodsNumber = value;
				}
			}

			public string ProduceDate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return produceDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					produceDate = value;
				}
			}

			public string ValidDate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return validDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					validDate = value;
				}
			}

			public string Serial
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return serial;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					serial = value;
				}
			}

			public string OrderID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return orderID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					orderID = value;
				}
			}

			/// <summary>
			/// This row spells the goods key PTypeId, while GetProcurementGoods and
			/// ProcurementDetail use PTypeID_. Json.NET's case-insensitive fallback cannot bridge
			/// the underscore, so a column named PTypeID_ does not fill this property.
			/// </summary>
			public string PTypeId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeId = value;
				}
			}

			public string PTypeCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeCode = value;
				}
			}

			public string PStandard
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pStandard;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pStandard = value;
				}
			}

			public string PType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pType = value;
				}
			}

			public string PTypeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeName = value;
				}
			}

			public string KTypeCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return kTypeCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					kTypeCode = value;
				}
			}

			public string KTypeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return kTypeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					kTypeName = value;
				}
			}

			public string Unit
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unit;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unit = value;
				}
			}

			/// <summary>
			/// This property is spelled in lower case, unlike its backing field discountMoney. Any
			/// binding or serializer that matches names case-sensitively sees "discountmoney".
			/// </summary>
			public string discountmoney
			{
				// When Rows fills a row, Json.NET tries an exact name match first and then a
				// case-insensitive one. A column named DiscountMoney or discountmoney therefore
				// still lands here.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return discountMoney;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					discountMoney = value;
				}
			}

			/// <summary>
			/// Numeric result columns arrive as their JSON text. For example, a quantity column
			/// holding 2.5 is written as the number 2.5 and read back into this property as the
			/// string "2.5".
			/// </summary>
			public string UnitQty
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unitQty;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unitQty = value;
				}
			}

			public string Price
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return price;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					price = value;
				}
			}

			public string Total
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return total;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					total = value;
				}
			}

			public string Discount
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return discount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					discount = value;
				}
			}

			public string DiscountPrice
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return discountPrice;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					discountPrice = value;
				}
			}

			public string PayMoneyAccount
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return payMoneyAccount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					payMoneyAccount = value;
				}
			}

			public string DiscountTotal
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return discountTotal;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					discountTotal = value;
				}
			}

			public string Retailprice
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return retailprice;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					retailprice = value;
				}
			}

			public string Remark
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return remark;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					remark = value;
				}
			}

			public string BarCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return barCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					barCode = value;
				}
			}

			/// <summary>
			/// This property name starts in lower case and ends in an underscore, unlike the other
			/// properties. Bindings must use this exact spelling.
			/// </summary>
			public string unitID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unitId_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unitId_ = value;
				}
			}

			public string Dlyorder
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dlyorder;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dlyorder = value;
				}
			}

			public string UsedType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return usedType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					usedType = value;
				}
			}

			public string ColorID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return colorID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					colorID = value;
				}
			}

			public string SizeID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sizeID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sizeID = value;
				}
			}

			/// <summary>
			/// Color and Size sit beside ColorID and SizeID, and the class keeps no link between an
			/// ID and its text. ProcurementDetail calls the same pair ColorName and SizeName, so
			/// one column name cannot fill both types.
			/// </summary>
			public string Color
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return color;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					color = value;
				}
			}

			public string Size
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return size;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					size = value;
				}
			}

			public string BillID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return billID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					billID = value;
				}
			}

			public string Comment
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return comment;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					comment = value;
				}
			}

			public string UnitNum
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unitNum;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unitNum = value;
				}
			}

			public string PassQty
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return passQty;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					passQty = value;
				}
			}

			public string DetailType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return detailType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					detailType = value;
				}
			}

			public string PreferenTotal
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return preferenTotal;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					preferenTotal = value;
				}
			}

			public string BargainTotal
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bargainTotal;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bargainTotal = value;
				}
			}

			/// <summary>
			/// If a query result has no column for a property, Json.NET leaves it unset. For
			/// queries that do not return them, the second K-type fields therefore stay null rather
			/// than failing.
			/// </summary>
			public string KTypeID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return kTypeID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					kTypeID_ = value;
				}
			}

			public string KTypeID2_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return kTypeID2_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					kTypeID2_ = value;
				}
			}

			public string KTypeName2
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return kTypeName2;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					kTypeName2 = value;
				}
			}

			/// <summary>
			/// Only the parameterless constructor is declared, so rows are built empty and filled
			/// through the property setters.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BusinessBillListReport()
			{
			}
		}

		/// <summary>
		/// One row of the procurement totals grouped by supplier. Qty, Price and Total are strings,
		/// so any sum or sort across rows needs parsing first.
		/// </summary>
		public class GetProcurementSupplier
		{
			/// <summary>
			/// The fields are declared in a different order from the properties below. This has no
			/// effect on Rows, which matches by name, not by position.
			/// </summary>
			private string userCode;

			/// <summary>
			/// ParID_ and Sonnum appear together here, in GetProcurementGoods and in no other row
			/// type. Keep them in step if the tree fields change.
			/// </summary>
			private string parID_;

			private string bTypeID_;

			private string pTypeName;

			private string sonnum;

			private string qty;

			private string price;

			private string total;

			private string unit;

			/// <summary>
			/// Trailing underscores are part of the names that Rows matches, so a column must carry
			/// the same underscore to fill this property.
			/// </summary>
			public string BTypeID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bTypeID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bTypeID_ = value;
				}
			}

			public string ParID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return parID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					parID_ = value;
				}
			}

			public string PTypeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeName = value;
				}
			}

			public string Sonnum
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sonnum;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sonnum = value;
				}
			}

			public string UserCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return userCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					userCode = value;
				}
			}

			/// <summary>
			/// Qty, Price and Total are independent strings. Nothing here keeps Total equal to Qty
			/// times Price, so a caller that needs them consistent must check after parsing.
			/// </summary>
			public string Qty
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return qty;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					qty = value;
				}
			}

			public string Price
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return price;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					price = value;
				}
			}

			public string Total
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return total;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					total = value;
				}
			}

			public string Unit
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unit;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unit = value;
				}
			}

			/// <summary>
			/// Json.NET creates each row with this public parameterless constructor and then sets
			/// the properties one column at a time.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GetProcurementSupplier()
			{
			}
		}

		/// <summary>
		/// One row of the procurement totals grouped by goods. It has the same shape as
		/// GetProcurementSupplier but is keyed by PTypeID_ instead of BTypeID_, and adds PType and
		/// PStandard.
		/// </summary>
		public class GetProcurementGoods
		{
			/// <summary>
			/// This type shares the property names Qty, Price, Total, Unit, ParID_, PTypeName,
			/// Sonnum and UserCode with GetProcurementSupplier. A column with one of those names
			/// fills either type the same way.
			/// </summary>
			private string qty;

			private string total;

			private string unit;

			private string pType;

			private string pStandard;

			private string parID_;

			private string pTypeID_;

			private string pTypeName;

			private string sonnum;

			private string userCode;

			private string price;

			/// <summary>
			/// A result that carries BTypeID_ instead of PTypeID_ leaves this property null,
			/// because Rows maps by name only.
			/// </summary>
			public string PTypeID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeID_ = value;
				}
			}

			public string ParID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return parID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					parID_ = value;
				}
			}

			public string PTypeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeName = value;
				}
			}

			public string Sonnum
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sonnum;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sonnum = value;
				}
			}

			public string UserCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return userCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					userCode = value;
				}
			}

			public string Qty
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return qty;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					qty = value;
				}
			}

			public string Price
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return price;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					price = value;
				}
			}

			public string Total
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return total;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					total = value;
				}
			}

			public string Unit
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unit;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unit = value;
				}
			}

			/// <summary>
			/// PStandard and PType exist here but not in GetProcurementSupplier, so the same result
			/// converted to the supplier type would drop them.
			/// </summary>
			public string PStandard
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pStandard;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pStandard = value;
				}
			}

			public string PType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pType = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public GetProcurementGoods()
			{
			}
		}

		/// <summary>
		/// One procurement detail line. It joins bill, B-type, BJS-type, E-type, ST-type, goods,
		/// colour and size values on a single row, all held as strings.
		/// </summary>
		public class ProcurementDetail
		{
			/// <summary>
			/// The field is billcode in lower case while its property is BillCode. Rows matches
			/// against the property name, not this field.
			/// </summary>
			private string billcode;

			private string billName;

			private string bTypeID_;

			private string bTypeName;

			private string userCode;

			/// <summary>
			/// BillDate is text, so it sorts by character order, not by date order, unless the text
			/// format is fixed-width.
			/// </summary>
			private string billDate;

			/// <summary>
			/// The detail row carries separate BJS, E and ST groups, each with its own ID, code and
			/// name values. Each group is filled independently from its own columns, so one can be
			/// present while another is null.
			/// </summary>
			private string bJSTypeID_;

			private string etypeID;

			/// <summary>
			/// BuserCode and UserCode are separate properties even though both hold a user code. Do
			/// not merge them without checking what fills each one.
			/// </summary>
			private string buserCode;

			private string eUserCode;

			private string eFullname;

			private string area;

			/// <summary>
			/// Spelled sTtypeId, while the property is STtypeId. The property spelling is the name
			/// Rows matches, with Json.NET's case-insensitive fallback.
			/// </summary>
			private string sTtypeId;

			private string sTUserCode;

			private string sTFullName;

			private string bJSTypeCode;

			private string colorID;

			private string sizeID;

			private string colorName;

			private string sizeName;

			private string bJSTypeName;

			private string pTypeID_;

			private string pTypeCode;

			private string pStandard;

			private string pType;

			private string pTypeName;

			/// <summary>
			/// The property named Type holds a string from the result row and has nothing to do
			/// with System.Type.
			/// </summary>
			private string type;

			private string unit;

			private string qty;

			private string price;

			private string total;

			public string BillCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return billcode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					billcode = value;
				}
			}

			public string BillName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return billName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					billName = value;
				}
			}

			public string BJSTypeID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bJSTypeID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bJSTypeID_ = value;
				}
			}

			public string BJSTypeCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bJSTypeCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bJSTypeCode = value;
				}
			}

			public string BJSTypeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bJSTypeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bJSTypeName = value;
				}
			}

			public string EtypeID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return etypeID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					etypeID = value;
				}
			}

			public string EUserCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return eUserCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					eUserCode = value;
				}
			}

			public string EFullname
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return eFullname;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					eFullname = value;
				}
			}

			public string Area
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return area;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					area = value;
				}
			}

			public string STtypeId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sTtypeId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sTtypeId = value;
				}
			}

			public string STUserCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sTUserCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sTUserCode = value;
				}
			}

			public string STFullName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sTFullName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sTFullName = value;
				}
			}

			public string ColorID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return colorID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					colorID = value;
				}
			}

			public string SizeID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sizeID;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sizeID = value;
				}
			}

			public string ColorName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return colorName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					colorName = value;
				}
			}

			public string SizeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sizeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					sizeName = value;
				}
			}

			public string BillDate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return billDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					billDate = value;
				}
			}

			public string BTypeID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bTypeID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bTypeID_ = value;
				}
			}

			public string BuserCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return buserCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					buserCode = value;
				}
			}

			public string UserCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return userCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					userCode = value;
				}
			}

			public string BTypeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bTypeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bTypeName = value;
				}
			}

			public string PTypeID_
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeID_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeID_ = value;
				}
			}

			public string PTypeCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeCode = value;
				}
			}

			public string PStandard
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pStandard;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pStandard = value;
				}
			}

			public string PType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pType = value;
				}
			}

			public string PTypeName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pTypeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pTypeName = value;
				}
			}

			public string Type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return type;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					type = value;
				}
			}

			public string Unit
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return unit;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					unit = value;
				}
			}

			public string Qty
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return qty;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					qty = value;
				}
			}

			public string Price
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return price;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					price = value;
				}
			}

			/// <summary>
			/// As in the other row types, Total is kept as text beside Qty and Price, and no
			/// property here derives one from the others.
			/// </summary>
			public string Total
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return total;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					total = value;
				}
			}

			/// <summary>
			/// Rows creates detail rows through this constructor. Any property without a matching
			/// column stays null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ProcurementDetail()
			{
			}
		}

		/// <summary>
		/// One attachment entry for a bill. Size and Uploaddate are strings like every other field
		/// here.
		/// </summary>
		public class GetBillLookFujinList
		{
			/// <summary>
			/// Each field is filled only from a result column whose name matches its property. An
			/// attachment row without a Data column leaves Data null.
			/// </summary>
			private string fileName;

			private string size;

			private string uploadid;

			private string uploadfullname;

			private string uploaddate;

			private string comment;

			/// <summary>
			/// Data is a string, so any binary attachment content has to be carried in a text
			/// encoding.
			/// </summary>
			private string data;

			public string FileName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return fileName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					fileName = value;
				}
			}

			public string Size
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return size;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					size = value;
				}
			}

			public string Uploadid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return uploadid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					uploadid = value;
				}
			}

			public string Uploadfullname
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return uploadfullname;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					uploadfullname = value;
				}
			}

			public string Uploaddate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return uploaddate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					uploaddate = value;
				}
			}

			public string Comment
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return comment;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					comment = value;
				}
			}

			/// <summary>
			/// If the source column holds bytes, Json.NET writes them as Base64, so this property
			/// then holds Base64 text that needs decoding. The whole attachment is also held twice
			/// during Rows, once inside the JSON string and once in the parsed row.
			/// </summary>
			public string Data
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return data;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					data = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public GetBillLookFujinList()
			{
			}
		}

		/// <summary>
		/// Returns the business bill list rows. Every filter, including CountNub, is passed as a
		/// string, so the method receives no numeric type check on those values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<BusinessBillListReport> GetList(string EditionName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID, string CountNub, string DbName)
		{
			// Creates a new data-access object for each call, runs the query and converts the
			// first result table with Rows. A result with no tables makes Tables[0] throw instead
			// of returning an empty list.
			return Rows<BusinessBillListReport>(new DBUtility.InterfaceDB.GetBusinessBillListReport().GetList(EditionName, SortID, UsedType, IsBusiness, BillTypeID, BillNumberID, CountNub, DbName));
		}

		/// <summary>
		/// Returns the attachment entries for one bill, selected by BillNumberID in the named
		/// database.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<GetBillLookFujinList> GetBillLookFujin(string EditionName, string DbName, string BillNumberID)
		{
			// Same flow as GetList, but the argument order here is EditionName, DbName,
			// BillNumberID, while in GetList DbName comes last.
			return Rows<GetBillLookFujinList>(new DBUtility.InterfaceDB.GetBusinessBillListReport().GetBillLookFujin(EditionName, DbName, BillNumberID));
		}

		/// <summary>
		/// Returns procurement totals grouped by goods. StartDate and EndDate are strings, so their
		/// format is set by the caller. j is the only integer parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<GetProcurementGoods> GetProcurementGoodsStat(string EditionName, string DbName, string StartDate, string EndDate, string PTypeId, string BTypeId, string ETypeId, string KTypeId, string stypeId, string STypeID_, int j, string CountNub, string UserId)
		{
			// j is passed on as an int, while CountNub and the IDs stay strings. Neither is
			// checked here before the data-access call receives it.
			return Rows<GetProcurementGoods>(new DBUtility.InterfaceDB.GetBusinessBillListReport().GetProcurementGoodsStat(EditionName, DbName, StartDate, EndDate, PTypeId, BTypeId, ETypeId, KTypeId, stypeId, STypeID_, j, CountNub, UserId));
		}

		/// <summary>
		/// Returns procurement totals grouped by supplier. The parameter order differs from
		/// GetProcurementGoodsStat: stypeId comes before the dates, and DTypeId is added. Because
		/// all these parameters are strings, a swapped argument still compiles, so check positions
		/// at each call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<GetProcurementSupplier> GetProcurementSupplierStat(string EditionName, string DbName, string stypeId, string StartDate, string EndDate, string KTypeId, string PTypeId, string ETypeId, string BTypeId, string DTypeId, int j, string CountNub, string UserId)
		{
			// Arguments are passed on by position in the declared order. Changing the parameter
			// order here means changing it at every call site and in this call as well.
			return Rows<GetProcurementSupplier>(new DBUtility.InterfaceDB.GetBusinessBillListReport().GetProcurementSupplierStat(EditionName, DbName, stypeId, StartDate, EndDate, KTypeId, PTypeId, ETypeId, BTypeId, DTypeId, j, CountNub, UserId));
		}

		/// <summary>
		/// Returns procurement detail lines. The date parameters are named BeginDate and EndDate
		/// here, not StartDate and EndDate as in the other two statistics methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<ProcurementDetail> GetProcurementDetailStat(string EditionName, string DbName, string sortid, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId)
		{
			// Unlike the two statistics methods above, this one takes no int j and adds sortid
			// before stypeid_.
			return Rows<ProcurementDetail>(new DBUtility.InterfaceDB.GetBusinessBillListReport().GetProcurementDetailStat(EditionName, DbName, sortid, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, CountNub, UserId));
		}

		/// <summary>
		/// 行: the first table's rows, column names as property names
		/// </summary>
		private static List<T> Rows<T>(DataSet ds)
		{
			// Json.NET writes the DataTable as an array of objects keyed by column name, with
			// DBNull written as null, and then reads that array into T. For example, a row with
			// Qty 3 and PTypeName A becomes {"Qty":3,"PTypeName":"A"} and then a T whose Qty is
			// "3". Only Tables[0] is read, so any further tables are ignored. An empty table gives
			// an empty list, and a null ds throws.
			return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(ds.Tables[0]));
		}

		/// <summary>
		/// The type holds no state of its own, so a new instance can be created for each query.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetBusinessBillListReport()
		{
		}
	}
}
