/*
 * Builds a stock-detail query over products, materials, colors and sizes, runs it against the
 * database named by DbName through SQL.GettMItem, and returns the rows, or null when there are
 * none. If no warehouse ID is given, the query starts from PType and reports retail price with a
 * zero average total. If a warehouse ID is given, it starts from Material and takes average total
 * and retail price from the matching Stock_HH row for that warehouse. Only when j is 0 is a paging
 * clause appended; it also drops products whose Property contains '6' and can filter by a
 * product-ID prefix.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Model;
using System;
using DBUtility;

namespace BLL.Interface
{
	public class GetStockMXReport : BaseInterfaceBLL
	{
		public class StockMXReport
		{

			public  string PTypeID_
			{ get; set; }
			public string ParID_
			{ get; set; }
			public int Sonnum
			{ get; set; }
			public string BarCode
			{ get; set; }
			public string PTypeName
			{ get; set; }
			public string ColorID
			{ get; set; }
			public string ColorName
			{ get; set; }
			public string SizeId
			{ get; set; }
			public string SizeName
			{ get; set; }
			public string Unit
			{ get; set; }
			public string Qty
			{ get; set; }
			public string Price
			{ get; set; }
			public string AveTotal
			{ get; set; }
			public string RetailPrice
			{ get; set; }
			public string Total
			{ get; set; }
		}

		private static string EscapeSql(string value)
		{
			// Doubles each single quote so the value stays inside a quoted SQL literal, e.g.
			// O'Neil becomes O''Neil; null passes through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}

		#region  根据条件查询库存明细
		public List<StockMXReport> GetList(string EditionName, string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string CountNub, string LoginID, string PNum, string KNum)
		{
			EditionName = EscapeSql(EditionName);
			DbName = EscapeSql(DbName);
			KTypeID_ = EscapeSql(KTypeID_);
			ColorID = EscapeSql(ColorID);
			SizeID = EscapeSql(SizeID);
			KNum = EscapeSql(KNum);
			PNum = EscapeSql(PNum);
			int countNub;
			// Reduces CountNub to canonical integer text: "20" stays "20", while "abc" or null
			// becomes "0", so TOP 0 excludes nothing.
			CountNub = int.TryParse(CountNub, out countNub) ? countNub.ToString() : "0";
			string sql = "";
			if (string.IsNullOrEmpty(KTypeID_))
			{
				// An empty ColorID or SizeID turns its test into '' = '', which matches every
				// color or size.
				sql = "select '" + EditionName + "' as EditionName,'" + DbName + "' as DbName,p.PTypeID_ as PTypeID_,p.ParID_,0 as Sonnum,rtrim(m.BarCode) as BarCode,p.PTypeName,m.ColorID,c.ColorName,m.SizeId,s.SizeName,p.Unit,m.Qty,0.00 AveTotal,retailprice,retailprice * m.Qty as Total from PTYpe p left join Material m on m.PTypeID_=p.PTypeID_ left join Color c on c.ColorID=m.ColorID left join Size s on s.SizeId=m.SizeId where (m.ColorID='" + ColorID + "' or '" + ColorID + "'='') and (m.SizeId='" + SizeID + "' or '" + SizeID + "'='')";
			}
			else
			{
				sql = "select '" + EditionName + "' as EditionName,'" + DbName + "' as DbName,m.PTypeID_ as PTypeID_,'' ParID_,0 as Sonnum,rtrim(m.BarCode) as BarCode,p.PTypeName,m.ColorID, c.ColorName,m.SizeID, s.SizeName,p.Unit,m.Qty,k.AveTotal,k.retailprice,k.retailprice * m.Qty as Total from Material m left join PType p on p.PTypeID_ = m.PTypeID_ left join Stock_HH k on k.PTypeID_=m.PTypeID_ and k.ColorID = m.ColorID and k.SizeID = m.SizeID left join Color c on c.ColorID=m.ColorID left join Size s on s.SizeId=m.SizeId where  (m.ColorID='" + ColorID + "' or '" + ColorID + "'='') and (m.SizeId='" + SizeID + "' or '" + SizeID + "'='') and KTypeID_='" + KTypeID_ + "'";
			}
			if (j == 0)
			{
				// Skip-style paging: rows whose product ID is among the first CountNub IDs in ID
				// order are excluded.
				sql += " and p.PTypeID_ not in (Select top " + (CountNub) + " p.PTypeID_ from PType p  left join Material m on m.PTypeID_ = p.PTypeID_ left join Stock_HH k on k.PTypeID_ = m.PTypeID_ and k.ColorID = m.ColorID and k.SizeID = m.SizeID left join Color c on c.ColorID=m.ColorID left join Size s on s.SizeId = m.SizeId where (m.ColorID = '" + ColorID + "' or '" + ColorID + "' = '') and (m.SizeId = '" + SizeID + "' or '" + SizeID + "' = '') ";
				if (!string.IsNullOrEmpty(KTypeID_))
				{
					sql += "	AND k.KTypeID_ ='" + KTypeID_ + "'";
				}
                sql += " order by p.PTypeID_) ";
				if (string.IsNullOrEmpty(PNum))
				{
					// Keeps only products whose Property text has no '6' character.
					sql += " and charindex('6',p.Property)=0 order by p.PTypeID_,m.ColorID,m.SizeId  ";
				}
				else
				{
					// PNum acts as a prefix filter, e.g. "A1" matches product IDs starting with
					// A1.
					sql += " and charindex('6',Property)=0 and p.PTypeID_ like '" + PNum + "%' order by p.PTypeID_,m.ColorID,m.SizeId ";
				}
			}
            Common.LogHelper.WriteLog("GettMItem",sql);
			var list = SQL.GettMItem(DbName, sql);
			// An empty result is returned as null, not an empty list, so callers must check for
			// null.
			if (list.Count > 0)
			{
				return list;

            }
			else
			{
                return null;
			}
		}
		#endregion
	}
}
