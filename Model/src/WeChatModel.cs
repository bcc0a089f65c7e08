/*
 * Groups four nested data classes under WeChatModel, which has no members of its own. Each nested
 * class is a separate set of string get/set properties over private fields, and the classes share
 * no state. ReturnWhere holds TypeID, ParID, Leveal, Sonnum and Soncount together with a user code
 * and full name. ReturnBillNameWhere holds bill type and name text, and GetUserData holds login,
 * mobile, WeChatID and person values. ReportDaySumMaryModel holds sale and back-sale quantities
 * and totals plus a collection total for each login. Every value, including quantities and totals,
 * is a string, so the caller must parse before doing arithmetic.
 */
namespace Model
{
    /// <summary>
    /// The outer class only serves as a container, so callers name these types as
    /// WeChatModel.ReturnWhere, WeChatModel.GetUserData and so on.
    /// </summary>
    public class WeChatModel
    {
        /// <summary>
        /// Sonnum and Soncount are both text, and nothing here keeps them consistent with each
        /// other or with ParID.
        /// </summary>
        public class ReturnWhere
        {
            private string typeid;
            private string parid;
            private string leveal;
            private string sonnum;
            private string soncount;
            private string usercode;
            private string fullname;

            public string TypeID
            {
                get { return typeid; }
                set { typeid = value; }
            }

            public string ParID
            {
                get { return parid; }
                set { parid = value; }
            }

            public string Leveal
            {
                get { return leveal; }
                set { leveal = value; }
            }

            public string Sonnum
            {
                get { return sonnum; }
                set { sonnum = value; }
            }

            public string Soncount
            {
                get { return soncount; }
                set { soncount = value; }
            }

            public string UserCode
            {
                get { return usercode; }
                set { usercode = value; }
            }

            public string FullName
            {
                get { return fullname; }
                set { fullname =value;}
            }

        }
        /// <summary>
        /// The property names here are lower case, unlike most of the other nested classes, so any
        /// lookup by exact property name must use this casing.
        /// </summary>
        public class ReturnBillNameWhere
        {
            private string _billtype;
            private string _billname;
            private string _billhead;
            private string _typename;
            private string _billtypeid;

            public string billtype
            {
                get { return _billtype; }
                set { _billtype=value;}
            }

            public string billname
            {
                get { return _billname; }
                set { _billname=value;}
            }

            public string billhead
            {
                get { return _billhead; }
                set { _billhead=value;}
            }

            public string typename
            {
                get { return _typename; }
                set{ _typename=value;}
            }

            public string billtypeid
            {
                get { return _billtypeid; }
                set { _billtypeid = value; }
            }
           

        }

        /// <summary>
        /// Despite its verb-like name, this class fetches nothing; it only stores the values
        /// assigned to it.
        /// </summary>
        public class GetUserData
        {
            private string sysid;
            private string loginid;
            private string mobile;
            private string wechatid;
            private string person;
            private string state;
            private string comment;

            public string SysID
            {
                get { return sysid; }
                set { sysid = value; }
            }

            public string LoginID
            {
                get { return loginid; }
                set { loginid = value; }
            }

            public string Mobile
            {
                get { return mobile; }
                set { mobile = value; }
            }

            public string WeChatID
            {
                get { return wechatid; }
                set { wechatid = value; }
            }

            public string Person
            {
                get { return person; }
                set { person = value; }
            }

            public string State
            {
                get { return state; }
                set { state = value; }
            }

            public string Comment
            {
                get { return comment; }
                set { comment = value; }
            }
            
        }



        /// <summary>
        /// Quantities and totals are strings, so adding saletotal and backsaletotal directly joins
        /// the text: "5" + "3" gives "53", not 8, so parse them first.
        /// </summary>
        public class ReportDaySumMaryModel
        {
            private string _saleqty;
            private string _saletotal;
            private string _backsaleqty;
            private string _backsaletotal;
            private string _collectionbilltotal;
            private string _loginid;
            private string _loginname;

            public string saleqty
            {
                get { return _saleqty; }
                set { this._saleqty = value; }
            }

            public string saletotal
            {
                get { return _saletotal; }
                set { this._saletotal = value; }
            }
            public string backsaleqty
            {
                get { return _backsaleqty; }
                set { this._backsaleqty = value; }
            }

            public string backsaletotal
            {
                get { return _backsaletotal; }
                set { this._backsaletotal = value; }
            }
            /// <summary>
            /// CollectionBillTotal is the only Pascal-case property in this class, so a name lookup
            /// that expects lower case like its siblings will miss it.
            /// </summary>
            public string CollectionBillTotal
            {
                get { return _collectionbilltotal; }
                set { this._collectionbilltotal = value; }
            }
            public string loginid
            {
                get { return _loginid; }
                set { this._loginid = value; }
            }
            public string loginname
            {
                get { return _loginname; }
                set { this._loginname = value; }
            }


        }
    }
}
