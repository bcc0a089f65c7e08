/*
 * A plain data holder for one record carrying identifiers, parent and level links, contact and
 * banking details, a price type, receivable and payable figures and a comment. Every member is an
 * auto-property with no validation or logic, so any value is accepted and returned unchanged. Most
 * members are strings, including row index and flags.
 */
using System.Web;
using System.Data.SqlClient;

namespace Model
{
    /// <summary>
    ///说明：关于 BType 的描述
    /// </summary>
    public class BType
    {
        private string _stypeid_;
        public string Address { get; set; }

        public string RowIndex { get; set; }

        public string ETypeID { get; set; }
        public string IxveRixMaxNumber { get; set; }

        public string STypeID_ { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// IsClient is a string rather than a bool, so its accepted values are whatever callers
        /// agree on.
        /// </summary>
        public string IsClient { get; set; }
        public string Area { get; set; }
        public string Tel { get; set; }
        public string Person { get; set; }
        public string MoPhone { get; set; }
        public string PostCode { get; set; }
        public string TaxNumber { get; set; }
        public string BankName { get; set; }
        public string BankAccount { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NamePy { get; set; }
        public string PriceType { get; set; }
        /// <summary>
        /// These four amounts are decimals and default to 0 when unset, while every string member
        /// defaults to null.
        /// </summary>
        public decimal ARTotal { get; set; }
        public decimal APTotal { get; set; }
        public decimal ARLimit { get; set; }
        public decimal APLimit { get; set; }
        /// <summary>
        /// ArApDate is kept as a string, so no date format is enforced here.
        /// </summary>
        public string ArApDate { get; set; }
        public string Comment { get; set; }
    }
}
