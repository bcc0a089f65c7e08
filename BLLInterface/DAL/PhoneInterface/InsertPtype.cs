using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using KCUtil;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类: new products and barcodes from the phone, into the accounting database's PType
    /// and its barcode table PTypeBarCode. BelratorValue is one JSON object keyed by the table's
    /// column names, {"ParID_":"00000","UserCode":"P003","FullName":"手机C","BarCode":"6901"}; keys
    /// that name no column are left out. A barcode is used once, in PType.BarCode or in
    /// PTypeBarCode.FullBarCode.
    /// </summary>
    public class InsertPtype
    {
        public InsertPtype()
        { }

        private static SqlParameter[] Parameters(string[] values)
        {
            return values.Select((v, i) => new SqlParameter("@p" + i, SqlDbType.NVarChar, 100) { Value = (object)v ?? DBNull.Value }).ToArray();
        }

        private static DataTable Query(string DbName, string sql, params string[] values)
        {
            return ManyDbUtil.GetResultBySql(DbName, sql, Parameters(values)).Tables[0];
        }

        /// <summary>
        /// The values of BelratorValue that name a column of table, under the column's own name
        /// </summary>
        private static Dictionary<string, string> Values(string DbName, string table, string BelratorValue)
        {
            Dictionary<string, string> sent = new Dictionary<string, string>(JsonConvert.DeserializeObject<Dictionary<string, string>>(BelratorValue), StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (DataColumn column in Query(DbName, "select top 0 * from " + table).Columns)
            {
                string value;
                if (sent.TryGetValue(column.ColumnName, out value))
                {
                    values[column.ColumnName] = value;
                }
            }
            return values;
        }

        private static string Value(Dictionary<string, string> values, string column)
        {
            string value;
            return values.TryGetValue(column, out value) ? value : null;
        }

        private static bool BarCodeUsed(string DbName, string barcode)
        {
            return !string.IsNullOrEmpty(barcode) && Query(DbName, "select PTypeID_ from PType where BarCode=@p0 union select PTypeID_ from PTypeBarCode where FullBarCode=@p0", barcode).Rows.Count > 0;
        }

        private static void Insert(string DbName, string table, Dictionary<string, string> values)
        {
            string[] columns = values.Keys.ToArray();
            string[] names = columns.Select((c, i) => "@p" + i).ToArray();
            ManyDbUtil.FastSql(DbName, "insert into " + table + "(" + string.Join(",", columns) + ") values (" + string.Join(",", names) + ")", Parameters(columns.Select(c => values[c]).ToArray()));
        }

        /// <summary>
        /// 新商品 under its class ParID_ (00000, the root, when none is given): answers its new
        /// PTypeID_, the class's id and five digits, or "1" when the class is not there, "2" when
        /// the barcode is used, "3" when the code UserCode is used
        /// </summary>
        public string GetList(string DbName, string BelratorValue)
        {
            Dictionary<string, string> values = Values(DbName, "PType", BelratorValue);
            string parid = string.IsNullOrEmpty(Value(values, "ParID_")) ? "00000" : Value(values, "ParID_");
            if (parid != "00000" && Query(DbName, "select PTypeID_ from PType where PTypeID_=@p0", parid).Rows.Count == 0)
            {
                return "1";
            }
            if (BarCodeUsed(DbName, Value(values, "BarCode")))
            {
                return "2";
            }
            if (!string.IsNullOrEmpty(Value(values, "UserCode")) && Query(DbName, "select PTypeID_ from PType where UserCode=@p0", Value(values, "UserCode")).Rows.Count > 0)
            {
                return "3";
            }
            string prefix = parid == "00000" ? "" : parid;
            long last = Convert.ToInt64(Query(DbName, "select isnull(max(cast(PTypeID_ as bigint)),0) from PType where ParID_=@p0", parid).Rows[0][0]);
            string id = (Math.Max(last, long.Parse(prefix + "00000")) + 1).ToString().PadLeft(prefix.Length + 5, '0');
            values["PTypeID_"] = id;
            values["ParID_"] = parid;
            values["Sonnum"] = "0";
            values["Deleted"] = "0";
            Insert(DbName, "PType", values);
            ManyDbUtil.FastSql(DbName, "update PType set Sonnum=(select count(*) from PType where ParID_=@p0) where PTypeID_=@p0", Parameters(new[] { parid }));
            return id;
        }

        /// <summary>
        /// 8009条码: a barcode row of a product (in a unit, colour and size): answers "0" when it is
        /// saved, "1" when the product PTypeID_ is not there, "2" when the barcode FullBarCode is used
        /// </summary>
        public string UpdatePtype(string DbName, string BelratorValue)
        {
            Dictionary<string, string> values = Values(DbName, "PTypeBarCode", BelratorValue);
            if (Query(DbName, "select PTypeID_ from PType where PTypeID_=@p0", Value(values, "PTypeID_")).Rows.Count == 0)
            {
                return "1";
            }
            if (BarCodeUsed(DbName, Value(values, "FullBarCode")))
            {
                return "2";
            }
            Insert(DbName, "PTypeBarCode", values);
            return "0";
        }
    }
}
