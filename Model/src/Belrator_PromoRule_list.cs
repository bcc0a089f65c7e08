/*
 * Holds one promotion rule row as a plain property bag: a bill reference, a promo price, a
 * purchase-quantity condition, the gift item with its code, name, quantity and unit, a note, spare
 * obligate slots and xiwamaxtime. Every member is a string behind a getter and setter that store
 * and return the value unchanged. Nothing here parses, validates or links the values, so callers
 * must convert prices and quantities themselves.
 */
namespace Model
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with every field null, and code reading
    /// it must handle null for any column it did not set.
    /// </summary>
    public class Belrator_PromoRule_list
    {
        private string _BillNumberID;
        private string _PromoPrice;
        private string _BuyCoditionQty;
        private string _Giftid;
        private string _GiftUsercode;
        private string _GiftFullname;
        private string _GiftQty;
        private string _Unitid;
        private string _Unitname;
        private string _Commet;
        /// <summary>
        /// The obligate fields start at 2 here; there is no obligate or obligate1 in this class,
        /// unlike Belrator_SignCount.
        /// </summary>
        private string _obligate2;
        private string _obligate3;
        private string _obligate4;
        private string _obligate5;
        private string _obligate6;
        private string _xiwamaxtime;

        /// <summary>
        /// This is the only property in the class without a summary; like the rest, it returns
        /// exactly the string it was given, with no date or number check.
        /// </summary>
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }

        /// <summary> 
        /// Unitname
        /// </summary>
        public string Unitname
        {
            get { return _Unitname; }
            set { _Unitname = value; }
        }
        /// <summary> 
        /// Unitid
        /// </summary>
        public string Unitid
        {
            get { return _Unitid; }
            set { _Unitid = value; }
        }

        /// <summary> 
        /// Giftid
        /// </summary>
        public string Giftid
        {
            get { return _Giftid; }
            set { _Giftid = value; }
        }

        /// <summary> 
        /// Commet
        /// </summary>
        public string Commet
        {
            get { return _Commet; }
            set { _Commet = value; }
        }

        /// <summary> 
        /// BillNumberID
        /// </summary>
        public string BillNumberID
        {
            get { return _BillNumberID; }
            set { _BillNumberID = value; }
        }
        /// <summary> 
        /// PromoPrice
        /// </summary>
        public string PromoPrice
        {
            // The price is held as text, so its decimal separator and precision are whatever the
            // writer supplied; no culture or rounding is applied here.
            get { return _PromoPrice; }
            set { _PromoPrice = value; }
        }
        /// <summary> 
        /// BuyCoditionQty
        /// </summary>
        public string BuyCoditionQty
        {
            // Comparing this condition against a bought quantity needs a numeric parse first. For
            // example, int.Parse("3") gives 3, while null or "" makes int.Parse throw, so TryParse
            // or a default is needed for unset rules.
            get { return _BuyCoditionQty; }
            set { _BuyCoditionQty = value; }
        }
        /// <summary> 
        /// GiftUsercode
        /// </summary>
        public string GiftUsercode
        {
            get { return _GiftUsercode; }
            set { _GiftUsercode = value; }
        }
        /// <summary> 
        /// GiftFullname
        /// </summary>
        public string GiftFullname
        {
            get { return _GiftFullname; }
            set { _GiftFullname = value; }
        }
        /// <summary> 
        /// GiftQty
        /// </summary>
        public string GiftQty
        {
            // The setter does no range check, so zero, negative or empty gift quantities are
            // stored as given.
            get { return _GiftQty; }
            set { _GiftQty = value; }
        }
        /// <summary> 
        /// obligate2
        /// </summary>
        public string obligate2
        {
            get { return _obligate2; }
            set { _obligate2 = value; }
        }
        /// <summary> 
        /// obligate3
        /// </summary>
        public string obligate3
        {
            get { return _obligate3; }
            set { _obligate3 = value; }
        }
        /// <summary> 
        /// obligate4
        /// </summary>
        public string obligate4
        {
            get { return _obligate4; }
            set { _obligate4 = value; }
        }
        /// <summary> 
        /// obligate5
        /// </summary>
        public string obligate5
        {
            get { return _obligate5; }
            set { _obligate5 = value; }
        }
        /// <summary> 
        /// obligate6
        /// </summary>
        public string obligate6
        {
            get { return _obligate6; }
            set { _obligate6 = value; }
        }
    }
}
