/*
 * A plain data holder for one typed record, with string members for its identifiers, parent,
 * level, child counts, codes, names and a comment. It has no logic: each auto-property stores and
 * returns exactly what is assigned.
 */
using System;
using System.Web;
using System.Data.SqlClient;

namespace Model
{
    /// <summary>
    ///说明：关于 AType 的描述
    /// </summary>
    public class AType
    {
        private string _stypeid_;
        public string Type { get; set; }

        public string STypeID_ { get; set; }
        public string IxveRixMaxNumber { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        /// <summary>
        /// Leveal, Sonnum and Soncount hold numeric-looking data as strings, so callers parse and
        /// compare them themselves.
        /// </summary>
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string NamePy { get; set; }
        public string Comment { get; set; }
    }
}
