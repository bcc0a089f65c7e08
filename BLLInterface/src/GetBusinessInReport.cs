/*
 * Builds a list of business documents for a report. A DataSet from the DBUtility
 * GetBusinessInReport data layer gets a bill-type table added, plus rows read back from SQL work
 * tables, and the GetList(DataSet) overload of this partial class turns it into BusinessInReport
 * objects. GetList uses the KCUtil.util helpers, while DealersGetList runs the same steps through
 * KCUtil.ManyDbUtil against the database named by DbName. Tables are found by position, so the
 * number of tables the data layer returns and the order of the Add calls decide the branches and
 * the work table names. GetBillTypeName separately labels bill rows from BillTypeID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;
using DBUtility.InterfaceDB;
using Newtonsoft.Json;
using Model;

namespace BLL.Interface
{
    public partial class GetBusinessInReport
    {
        /// <summary>
        /// Takes every filter as a string and passes it unchanged to the data layer; only SortID is
        /// checked here, and only because it goes into ORDER BY. The DataSet grows in a fixed
        /// order: data-layer tables first, then the bill-type table, then a read-back or copied
        /// table, then, when Bsales() is true, rows filled by v_getbusiness2. The later
        /// Table1/Table2/Table3 copies pick tables by these positions.
        /// </summary>
        public List<BusinessInReport> GetList(string EditionName, string SortID,   string STypeID_, string IsBusiness, string BTypeID_,
                                             string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, 
                                             string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate,
                                             string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_, string DbName)
        {
            // SortID is concatenated into the ORDER BY text, so it is used only when it is
            // non-empty and every character is a letter, digit or underscore. For example "Total"
            // is kept, while "Total desc" (it has a space) or an empty value falls back to
            // BillDate. char.IsLetterOrDigit also accepts non-Latin letters.
            string sortColumn = !string.IsNullOrEmpty(SortID) && SortID.All(c => char.IsLetterOrDigit(c) || c == '_') ? SortID : "BillDate";
            // The data-layer object supplies the main DataSet, and the GetBusiness object supplies
            // the tree-node table and the Bsales() switch used further down.
            DBUtility.InterfaceDB.GetBusinessInReport dal = new DBUtility.InterfaceDB.GetBusinessInReport();
            DBUtility.InterfaceDB.GetBusiness getbuss = new DBUtility.InterfaceDB.GetBusiness();
            // Each filter goes to the data layer as given, including the raw SortID; how many
            // tables this DataSet holds decides which branch below runs.
            DataSet ds = dal.GetList(EditionName,SortID,STypeID_, IsBusiness, BTypeID_, ETypeID_, ETypeID2_, KTypeID_, DTypeID_, BillCode, BillType, Comment, BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, CountNub, UserID, PTypeID_, DbName);
            // GetTreeNode is called with null and the database name; its first table is used only
            // when the edition is not 标准版.
            DataSet ds1 = getbuss.GetTreeNode(null, DbName);
            // The edition string picks the source of the second table: the 标准版 edition takes the
            // first table of GetBusinessInBLL.GetBilltype, and any other value takes the tree-node
            // table read above.
            if (EditionName == "标准版")
            {
                // Copy is needed because a DataTable that already belongs to one DataSet cannot be
                // added to another.
                ds.Tables.Add(new GetBusinessInBLL().GetBilltype(DbName).Tables[0].Copy());
            }
            else
            {
                ds.Tables.Add(ds1.Tables[0].Copy());
            }

            // Two tables here means the data layer returned exactly one. The name of the lookup
            // table just added then becomes the name of a SQL work table that is created, passed
            // to SqlClear and read back.
            if (ds.Tables.Count == 2)
            {
                // The SQL table takes the DataTable name of ds.Tables[1] and has only BillTypeID
                // and BillType columns; the name is spliced into the statement text, not passed as
                // a parameter.
                KCUtil.util.FastSql1("create table " + ds.Tables[1].TableName + "(BillTypeID int,BillType varchar(100))");
				// SqlClear receives the work table name together with the database, the user and
				// the same filter values given to the data layer.
				var par = new List<SqlParameter>();
				par.Add(new SqlParameter("@DbName", DbName));
				par.Add(new SqlParameter("@tablename", ds.Tables[1].TableName));
				par.Add(new SqlParameter("@UserID", UserID));
				par.Add(new SqlParameter("@PTypeID", PTypeID_));
				par.Add(new SqlParameter("@STypeSonID", STypeID_));
				par.Add(new SqlParameter("@BTypeSonID", BTypeID_));
				par.Add(new SqlParameter("@ETypeSonID", ETypeID_));
				par.Add(new SqlParameter("@KTypeSonID", KTypeID_));
				par.Add(new SqlParameter("@DTypeSonID", DTypeID_));
				par.Add(new SqlParameter("@billcode", BillCode));
				par.Add(new SqlParameter("@BeginDate", BeginDate));
				par.Add(new SqlParameter("@EndDate", EndDate));
				par.Add(new SqlParameter("@billtype", BillType));
				par.Add(new SqlParameter("@zt", ZT));
				par.Add(new SqlParameter("@comment", Comment));
                KCUtil.util.SqlClear(par);

                // Reads the work table ordered by the checked sort column, descending, so with the
                // default BillDate the latest dates come first.
                DataSet ds2 = KCUtil.util.GetResultBySql("select BillDate,BillNumberID,BillCode,BillTypeID,BillType,isnull(BillDate,'') as BillDate,BTypeCode,BTypeName,ETypeCode,ETypeName,KTypeCode,KTypeName,STypeCode,STypeName,DTypeCode,DTypeName,UserName,Summary,Total,BillCode,jhdate  from " + ds.Tables[1].TableName + " order by " + sortColumn + " desc");
                // Only the first result table is appended, and nothing is appended when the helper
                // returns null or no tables, so ds can stay at two tables here.
                if (ds2 != null && ds2.Tables.Count > 0)
                {
                    ds.Tables.Add(ds2.Tables[0].Copy());
                }
            }
            else
            {
                // When the data layer returned more than one table, a copy of the first table is
                // appended instead of reading a work table.
                ds.Tables.Add(ds.Tables[0].Copy());
            }
            #region
            // Bsales() on the GetBusiness instance gates a second work table, named after
            // ds.Tables[2], which the stored procedure v_getbusiness2 is run against.
            if (getbuss.Bsales())
            {
                // Unlike the first work table, this one is created with every column the following
                // SELECT reads, plus Producedate and billcode1, which that SELECT leaves out.
                KCUtil.util.FastSql1("create table " + ds.Tables[2].TableName + "(BillNumberID int,BillDate datetime,BillCode nvarchar(100),BillTypeID int,BillType nvarchar(100),BTypeCode nvarchar(100),BTypeName nvarchar(300), ETypeCode nvarchar(100),ETypeName nvarchar(300),KTypeCode nvarchar(100),KTypeName nvarchar(300),STypeCode nvarchar(100),STypeName nvarchar(20),DTypeCode nvarchar(100),DTypeName nvarchar(300),UserName nvarchar(20),Summary nvarchar(300),Total decimal(18,6),Producedate nvarchar(100),billcode1 nvarchar(100),jhdate nvarchar(100))");

				// Passes the work table name as @tablename, along with the database, user and the
				// same filters given to SqlClear above, each as a fresh SqlParameter.
				SqlParameter[] parameters0 = {
                            new SqlParameter("@tablename", ds.Tables[2].TableName),
                            new SqlParameter("@DbName", DbName),
                            new SqlParameter("@UserID", UserID),
                            new SqlParameter("@PTypeID", PTypeID_),
                            new SqlParameter("@STypeSonID", STypeID_),
                            new SqlParameter("@BTypeSonID", BTypeID_),
                            new SqlParameter("@ETypeSonID", ETypeID_),
                            new SqlParameter("@KTypeSonID", KTypeID_),
                            new SqlParameter("@DTypeSonID", DTypeID_),
                            new SqlParameter("@billcode", BillCode),
                            new SqlParameter("@BeginDate", BeginDate),
                            new SqlParameter("@EndDate", EndDate),
                            new SqlParameter("@billtype", BillType),
                            new SqlParameter("@zt", ZT),
                            new SqlParameter("@comment", Comment)
                                          };
				// Runs v_getbusiness2 through FastPro with the fixed argument 0, then reads the
				// work table with the same column list and ordering as the first read.
				KCUtil.util.FastPro("v_getbusiness2", 0, parameters0);
				DataSet ds2 = KCUtil.util.GetResultBySql("select BillDate,BillNumberID,BillCode,BillTypeID,BillType,isnull(BillDate,'') as BillDate,BTypeCode,BTypeName,ETypeCode,ETypeName,KTypeCode,KTypeName,STypeCode,STypeName,DTypeCode,DTypeName,UserName,Summary,Total,BillCode,jhdate  from " + ds.Tables[2].TableName + " order by " + sortColumn + " desc");
				// A fourth table is appended only when this read returns something; the Table3
				// copy below requires exactly four tables.
				if (ds2 != null && ds2.Tables.Count > 0)
				{
					ds.Tables.Add(ds2.Tables[0].Copy());
				}
			}
            #endregion
            // Copies the first two tables under the names Table1 and Table2. DataSet.Merge matches
            // tables by name, so each copy is added as a new table when ds has no table of that
            // name, or has its rows merged into the existing one.
            DataTable dt1 = ds.Tables[0].Copy();
            dt1.TableName = "Table1";
            DataTable dt2 = ds.Tables[1].Copy();
            dt2.TableName = "Table2";
            DataTable dt3 = null;
            // Table3 is made only when the Bsales branch added its table, giving exactly four
            // tables; with any other count dt3 stays null.
            if (ds.Tables.Count == 4)
            {
                dt3 = ds.Tables[3].Copy();
                dt3.TableName = "Table3";
            }
            ds.Merge(dt1);
            ds.Merge(dt2);
            ds.Merge(ds.Tables[1]);
            if (ds.Tables.Count == 4 && dt3 != null)
            {
                ds.Merge(dt3);
            }
            ds.Merge(ds.Tables[0]);
            // The DROP runs only when ds holds two tables at this point, and removes the SQL work
            // table named after ds.Tables[1].
            if (ds.Tables.Count == 2)
            {
                KCUtil.util.FastSql1("DROP TABLE " + ds.Tables[1].TableName);
            }
			// A final SqlClear receives the name of ds.Tables[2] with the database and user, after
			// all reads from the work tables are done.
			var parr = new List<SqlParameter>();
			parr.Add(new SqlParameter("@DbName", DbName));
			parr.Add(new SqlParameter("@tablename", ds.Tables[2].TableName));
			parr.Add(new SqlParameter("@UserID", UserID));
			KCUtil.util.SqlClear(parr);

			// The GetList(DataSet) overload of this partial class turns the assembled tables into
			// the returned list.
			return GetList(ds);
        }

		/// <summary>
		/// Follows the same steps as GetList, but every statement and procedure call goes through
		/// KCUtil.ManyDbUtil with DbName as its first argument, so the work tables are created,
		/// read and dropped in that database; DbName also comes first in this signature.
		/// </summary>
		public List<BusinessInReport> DealersGetList(string DbName, string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_,
										 string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode,
										 string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate,
										 string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_)
		{
			// Same check as in GetList: only a SortID made of letters, digits and underscores
			// reaches ORDER BY, otherwise BillDate.
			string sortColumn = !string.IsNullOrEmpty(SortID) && SortID.All(c => char.IsLetterOrDigit(c) || c == '_') ? SortID : "BillDate";
			DBUtility.InterfaceDB.GetBusinessInReport dal = new DBUtility.InterfaceDB.GetBusinessInReport();
			DBUtility.InterfaceDB.GetBusiness getbuss = new DBUtility.InterfaceDB.GetBusiness();
			// Calls the data layer's DealersGetList with the same argument order as GetList,
			// DbName last.
			DataSet ds = dal.DealersGetList(EditionName, SortID, STypeID_, IsBusiness, BTypeID_, ETypeID_, ETypeID2_, KTypeID_, DTypeID_, BillCode, BillType, Comment, BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, CountNub, UserID, PTypeID_, DbName);
			DataSet ds1 = getbuss.GetTreeNode(null, DbName);
			// The edition choice between GetBilltype and the tree-node table is the same as in
			// GetList.
			if (EditionName == "标准版")
			{
				ds.Tables.Add(new GetBusinessInBLL().GetBilltype(DbName).Tables[0].Copy());
			}
			else
			{
				ds.Tables.Add(ds1.Tables[0].Copy());
			}

			if (ds.Tables.Count == 2)
			{
				// Same two-column work table as in GetList, except that BillType is nvarchar(100)
				// here instead of varchar(100).
				KCUtil.ManyDbUtil.FastSql(DbName, "create table " + ds.Tables[1].TableName + "(BillTypeID int,BillType nvarchar(100))");
				var par = new List<SqlParameter>();
				par.Add(new SqlParameter("@DbName", DbName));
				par.Add(new SqlParameter("@tablename", ds.Tables[1].TableName));
				par.Add(new SqlParameter("@UserID", UserID));
				par.Add(new SqlParameter("@PTypeID", PTypeID_));
				par.Add(new SqlParameter("@STypeSonID", STypeID_));
				par.Add(new SqlParameter("@BTypeSonID", BTypeID_));
				par.Add(new SqlParameter("@ETypeSonID", ETypeID_));
				par.Add(new SqlParameter("@KTypeSonID", KTypeID_));
				par.Add(new SqlParameter("@DTypeSonID", DTypeID_));
				par.Add(new SqlParameter("@billcode", BillCode));
				par.Add(new SqlParameter("@BeginDate", BeginDate));
				par.Add(new SqlParameter("@EndDate", EndDate));
				par.Add(new SqlParameter("@billtype", BillType));
				par.Add(new SqlParameter("@zt", ZT));
				par.Add(new SqlParameter("@comment", Comment));
				// SqlClear here takes DbName ahead of the parameter list.
				KCUtil.ManyDbUtil.SqlClear(DbName, par);

				// Reads the work table from DbName, ordered by the checked column, descending.
				DataSet ds2 = KCUtil.ManyDbUtil.GetResultBySql(DbName, "select BillDate,BillNumberID,BillCode,BillTypeID,BillType,isnull(BillDate,'') as BillDate,BTypeCode,BTypeName,ETypeCode,ETypeName,KTypeCode,KTypeName,STypeCode,STypeName,DTypeCode,DTypeName,UserName,Summary,Total,BillCode,jhdate  from " + ds.Tables[1].TableName + " order by " + sortColumn + " desc");
				if (ds2 != null && ds2.Tables.Count > 0)
				{
					ds.Tables.Add(ds2.Tables[0].Copy());
				}
			}
			else
			{
				// As in GetList, a data layer result with several tables gets a copy of its first
				// table instead of a work-table read.
				ds.Tables.Add(ds.Tables[0].Copy());
			}
			#region
			// Same Bsales gate, work table and v_getbusiness2 call as in GetList, all run against
			// DbName.
			if (getbuss.Bsales())
			{
				KCUtil.ManyDbUtil.FastSql(DbName, "create table " + ds.Tables[2].TableName + "(BillNumberID int,BillDate datetime,BillCode nvarchar(100),BillTypeID int,BillType nvarchar(100),BTypeCode nvarchar(100),BTypeName nvarchar(300), ETypeCode nvarchar(100),ETypeName nvarchar(300),KTypeCode nvarchar(100),KTypeName nvarchar(300),STypeCode nvarchar(100),STypeName nvarchar(20),DTypeCode nvarchar(100),DTypeName nvarchar(300),UserName nvarchar(20),Summary nvarchar(300),Total decimal(18,6),Producedate nvarchar(100),billcode1 nvarchar(100),jhdate nvarchar(100))");
				SqlParameter[] parameters0 = {
                            new SqlParameter("@tablename", ds.Tables[2].TableName),
                            new SqlParameter("@DbName", DbName),
                            new SqlParameter("@UserID", UserID),
                            new SqlParameter("@PTypeID", PTypeID_),
                            new SqlParameter("@STypeSonID", STypeID_),
                            new SqlParameter("@BTypeSonID", BTypeID_),
                            new SqlParameter("@ETypeSonID", ETypeID_),
                            new SqlParameter("@KTypeSonID", KTypeID_),
                            new SqlParameter("@DTypeSonID", DTypeID_),
                            new SqlParameter("@billcode", BillCode),
                            new SqlParameter("@BeginDate", BeginDate),
                            new SqlParameter("@EndDate", EndDate),
                            new SqlParameter("@billtype", BillType),
                            new SqlParameter("@zt", ZT),
                            new SqlParameter("@comment", Comment)
                                          };
				KCUtil.ManyDbUtil.FastPro(DbName, "v_getbusiness2", 0, parameters0);
				DataSet ds2 = KCUtil.ManyDbUtil.GetResultBySql(DbName, "select BillDate,BillNumberID,BillCode,BillTypeID,BillType,isnull(BillDate,'') as BillDate,BTypeCode,BTypeName,ETypeCode,ETypeName,KTypeCode,KTypeName,STypeCode,STypeName,DTypeCode,DTypeName,UserName,Summary,Total,BillCode,jhdate  from " + ds.Tables[2].TableName + " order by " + sortColumn + " desc");
				if (ds2 != null && ds2.Tables.Count > 0)
				{
					ds.Tables.Add(ds2.Tables[0].Copy());
				}
			}
			#endregion
			// The renaming and merging of Table1, Table2 and Table3 below match GetList step for
			// step.
			DataTable dt1 = ds.Tables[0].Copy();
			dt1.TableName = "Table1";
			DataTable dt2 = ds.Tables[1].Copy();
			dt2.TableName = "Table2";
			DataTable dt3 = null;
			if (ds.Tables.Count == 4)
			{
				dt3 = ds.Tables[3].Copy();
				dt3.TableName = "Table3";
			}
			ds.Merge(dt1);
			ds.Merge(dt2);
			ds.Merge(ds.Tables[1]);
			if (ds.Tables.Count == 4 && dt3 != null)
			{
				ds.Merge(dt3);
			}
			ds.Merge(ds.Tables[0]);
			if (ds.Tables.Count == 2)
			{
				// Drops the first work table in DbName when only two tables remain.
				KCUtil.ManyDbUtil.FastSql(DbName, "DROP TABLE " + ds.Tables[1].TableName);
			}
			var parr = new List<SqlParameter>();
			parr.Add(new SqlParameter("@DbName", DbName));
			parr.Add(new SqlParameter("@tablename", ds.Tables[2].TableName));
			parr.Add(new SqlParameter("@UserID", UserID));
			// Final SqlClear against DbName for the table named by ds.Tables[2].
			KCUtil.ManyDbUtil.SqlClear(DbName, parr);

			// The result is built by the same GetList(DataSet) overload that GetList uses.
			return GetList(ds);
		}

        /// <summary>
        /// Row type of the returned list. Every value, including IDs, dates and totals, is held as
        /// a string, so any numeric or date formatting happens where the strings are produced or
        /// shown; each property only stores and returns its backing field, without checks.
        /// </summary>
        public class BusinessInReport
        {
            private string _BillNumberID;
            public string BillNumberID
            {
                get { return _BillNumberID; }
                set
                {
                    _BillNumberID = value;
                }
            }
            private string _BillCode;
            public string BillCode
            {
                get { return _BillCode; }
                set
                {
                    _BillCode = value;
                }
            }
            private string _BillTypeID;
            public string BillTypeID
            {
                get { return _BillTypeID; }
                set
                {
                    _BillTypeID = value;
                }
            }
            private string _BillType;
            public string BillType
            {
                get { return _BillType; }
                set
                {
                    _BillType = value;
                }
            }
            private string _BillDate;
            public string BillDate
            {
                get { return _BillDate; }
                set
                {
                    _BillDate = value;
                }
            }
            private string _BTypeCode;
            public string BTypeCode
            {
                get { return _BTypeCode; }
                set
                {
                    _BTypeCode = value;
                }
            }
            private string _BTypeName;
            public string BTypeName
            {
                get { return _BTypeName; }
                set
                {
                    _BTypeName = value;
                }
            }
            private string _ETypeCode;
            public string ETypeCode
            {
                get { return _ETypeCode; }
                set
                {
                    _ETypeCode = value;
                }
            }
            private string _ETypeName;
            public string ETypeName
            {
                get { return _ETypeName; }
                set
                {
                    _ETypeName = value;
                }
            }
            private string _KTypeCode;
            public string KTypeCode
            {
                get { return _KTypeCode; }
                set
                {
                    _KTypeCode = value;
                }
            }
            private string _KTypeName;
            public string KTypeName
            {
                get { return _KTypeName; }
                set
                {
                    _KTypeName = value;
                }
            }
            private string _STypeCode;
            public string STypeCode
            {
                get { return _STypeCode; }
                set
                {
                    _STypeCode = value;
                }
            }
            private string _STypeName;
            public string STypeName
            {
                get { return _STypeName; }
                set
                {
                    _STypeName = value;
                }
            }
            private string _DTypeCode;
            public string DTypeCode
            {
                get { return _DTypeCode; }
                set
                {
                    _DTypeCode = value;
                }
            }
            private string _DTypeName;
            public string DTypeName
            {
                get { return _DTypeName; }
                set
                {
                    _DTypeName = value;
                }
            }
            private string _UserName;
            public string UserName
            {
                get { return _UserName; }
                set
                {
                    _UserName = value;
                }
            }
            private string _Comment;
            public string Comment
            {
                get { return _Comment; }
                set
                {
                    _Comment = value;
                }
            }
            private string _Summary;
            public string Summary
            {
                get { return _Summary; }
                set
                {
                    _Summary = value;
                }
            }
            private string _Total;
            public string Total
            {
                get { return _Total; }
                set
                {
                    _Total = value;
                }
            }
            private string _BillTypeName;
            public string BillTypeName
            {
                get { return _BillTypeName; }
                set
                {
                    _BillTypeName = value;
                }
            }
            private string _BTypeID_;
            public string BTypeID_
            {
                get { return _BTypeID_; }
                set
                {
                    _BTypeID_ = value;
                }
            }
            private string _PStandard;
            public string PStandard
            {
                get { return _PStandard; }
                set
                {
                    _PStandard = value;
                }
            }
            private string _PType;
            public string PType
            {
                get { return _PType; }
                set
                {
                    _PType = value;
                }
            }
            private string _AtypeID;
            public string AtypeID
            {
                get { return _AtypeID; }
                set
                {
                    _AtypeID = value;
                }
            }
            private string _AtypeUserCode;
            public string AtypeUserCode
            {
                get { return _AtypeUserCode; }
                set
                {
                    _AtypeUserCode = value;
                }
            }
            private string _AtypeName;
            public string AtypeName
            {
                get { return _AtypeName; }
                set
                {
                    _AtypeName = value;
                }
            }
            private string _AtypeTotal;
            public string AtypeTotal
            {
                get { return _AtypeTotal; }
                set
                {
                    _AtypeTotal = value;
                }
            }
            private string _Ifaudit;
            public string Ifaudit
            {
                get { return _Ifaudit; }
                set
                {
                    _Ifaudit = value;
                }
            }
            private string _IsOver;
            public string IsOver
            {
                get { return _IsOver; }
                set
                {
                    _IsOver = value;
                }
            }
            /// <summary>
            /// ToDate and UsedType are auto-properties with the same plain get and set as the
            /// fields above.
            /// </summary>
            public string ToDate { get; set; }
			public string UsedType { get; set; }            
        }
        
        /// <summary>
         /// 传入单据ID 返回单据类型，为了修改
         /// </summary>
       public DataTable GetBillTypeName(string EditionName, DataTable dt)
       {
           // Works on a copy, so the caller's table is left unchanged. The BillTypeName column is
           // added only when there is at least one row, so an empty input comes back as a copy
           // without that column.
           DataTable dt1 = dt.Copy();
           if (dt.Rows.Count > 0)
           {
               dt1.Columns.Add("BillTypeName");
               // After this assignment dt refers to the copy, so the loop below reads and writes
               // dt1, the table that is returned.
               dt = dt1;
               for (int i = 0; i < dt.Rows.Count; i++)
               {
                   // BillTypeID is matched as text, so a value such as "01" or " 1" finds no case;
                   // a row with no matching case keeps BillTypeName as DBNull.
                   switch (dt.Rows[i]["BillTypeID"].ToString())
                   {
                       // For ID 1 under 行业版 the checks run in order. A BillNumberID containing ZB
                       // (which covers one containing ZBZD) gives 销售制单. Otherwise a BTypeCode
                       // longer than four characters that starts with 9999 gives 零售制单, and
                       // anything else gets 零售开单. Example: BTypeCode "99990001" has length 8 and
                       // prefix 9999, giving 零售制单; BTypeCode "9999" has length 4, fails the length
                       // test and gives 零售开单.
                       case "1":
                           if (EditionName == "行业版")
                           {
                               if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZBZD") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "销售制单";
                               }
                               else if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZB") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "销售制单";
                               }
                               else if (dt.Rows[i]["BTypeCode"].ToString().Length > 4 && dt.Rows[i]["BTypeCode"].ToString().Substring(0, 4) == "9999")
                               {
                                   dt.Rows[i]["BillTypeName"] = "零售制单";
                               }
                               else
                               {
                                   dt.Rows[i]["BillTypeName"] = "零售开单";
                               }
                           }
                           else
                           {
                               dt.Rows[i]["BillTypeName"] = "零售制单";
                           }
                           break;
                       // ID 2 runs the same tests as ID 1 with return labels. Outside 行业版, every
                       // row gets 零售退货制单.
                       case "2":
                           if (EditionName == "行业版")
                           {
                               if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZBZD") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "销售制单";
                               }
                               else if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZB") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "销售制单";
                               }
                               else if (dt.Rows[i]["BTypeCode"].ToString().Length > 4 && dt.Rows[i]["BTypeCode"].ToString().Substring(0, 4) == "9999")
                               {
                                   dt.Rows[i]["BillTypeName"] = "零售退货制单";
                               }
                               else
                               {
                                   dt.Rows[i]["BillTypeName"] = "零售退货开单";
                               }
                           }
                           else
                           {
                               dt.Rows[i]["BillTypeName"] = "零售退货制单";
                           }
                           break;
                       case "3":
                           dt.Rows[i]["BillTypeName"] = "销售订货";
                           break;
                       // ID 4 compares ETypeCode with CommonBLL.Instance.Name: an exact string
                       // match gives 销售制单, and anything else gives 销售开单.
                       case "4":
                           if (dt.Rows[i]["ETypeCode"].ToString() == CommonBLL.Instance.Name)
                           {
                               dt.Rows[i]["BillTypeName"] = "销售制单";
                           }
                           else
                           {
                               dt.Rows[i]["BillTypeName"] = "销售开单";
                           }                           
                           break;
                       case "6":
                           dt.Rows[i]["BillTypeName"] = "销售退货开单";
                           break;
                       case "8":
                           dt.Rows[i]["BillTypeName"] = "销售开单";
                           break;
                       case "11":
                           dt.Rows[i]["BillTypeName"] = "采购询价";
                           break;
                       // Several IDs share a label (12, 15, 16 and 17 all give 采购订货; 22, 27 and
                       // 203 all give 其它出库单), so BillTypeName cannot be mapped back to a single
                       // BillTypeID.
                       case "12":
                           dt.Rows[i]["BillTypeName"] = "采购订货";
                           break;
                       // IDs 13 and 14 test only BillNumberID for ZB under 行业版, with no BTypeCode
                       // test. For 14, a ZB number gives 退货制单, other numbers give 采购退货开单, and any
                       // other edition gives 采购退货制单.
                       case "13":
                           if (EditionName == "行业版")
                           {
                               if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZBZD") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "采购制单";
                               }
                               else if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZB") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "采购制单";
                               }
                               else
                               {
                                   dt.Rows[i]["BillTypeName"] = "采购开单";
                               }
                           }
                           else
                           {
                               dt.Rows[i]["BillTypeName"] = "采购制单";
                           }
                           break;
                       case "14":
                           if (EditionName == "行业版")
                           {
                               if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZBZD") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "退货制单";
                               }
                               else if (dt.Rows[i]["BillNumberID"].ToString().IndexOf("ZB") >= 0)
                               {
                                   dt.Rows[i]["BillTypeName"] = "退货制单";
                               }
                               else
                               {
                                   dt.Rows[i]["BillTypeName"] = "采购退货开单";
                               }
                           }
                           else
                           {
                               dt.Rows[i]["BillTypeName"] = "采购退货制单";
                           }
                           break;
                       case "15":
                           dt.Rows[i]["BillTypeName"] = "采购订货";
                           break;
                       case "16":
                           dt.Rows[i]["BillTypeName"] = "采购订货";
                           break;
                       case "19":
                           dt.Rows[i]["BillTypeName"] = "采购开单";
                           break;
                       case "21":
                           dt.Rows[i]["BillTypeName"] = "其它出库制单";
                           break;
                       case "22":
                           dt.Rows[i]["BillTypeName"] = "其它出库单";
                           break;
                       case "23":
                           dt.Rows[i]["BillTypeName"] = "其它出库单(旧版)";
                           break;
                       case "24":
                           dt.Rows[i]["BillTypeName"] = "其它入库制单";
                           break;
                       case "25":
                           dt.Rows[i]["BillTypeName"] = "其它入库单";
                           break;
                       case "26":
                           dt.Rows[i]["BillTypeName"] = "其它入库单(旧版)";
                           break;
                       case "31":
                           dt.Rows[i]["BillTypeName"] = "组装拆卸单";
                           break;
                       case "41":
                           dt.Rows[i]["BillTypeName"] = "调拨单";
                           break;
                       case "42":
                           dt.Rows[i]["BillTypeName"] = "调拨单(旧版)";
                           break;
                       case "200":
                           dt.Rows[i]["BillTypeName"] = "采购入库单";
                           break;
                       case "201":
                           dt.Rows[i]["BillTypeName"] = "采购退货单";
                           break;
                       case "202":
                           dt.Rows[i]["BillTypeName"] = "其它入库单";
                           break;
                       case "203":
                           dt.Rows[i]["BillTypeName"] = "其它出库单";
                           break;
                       case "204":
                           dt.Rows[i]["BillTypeName"] = "组装拆卸单";
                           break;
                       case "205":
                           dt.Rows[i]["BillTypeName"] = "调拨单(单据中心)";
                           break;
                       case "206":
                           dt.Rows[i]["BillTypeName"] = "期初结存";
                           break;
                       case "207":
                           dt.Rows[i]["BillTypeName"] = "零售单";
                           break;
                       case "208":
                           dt.Rows[i]["BillTypeName"] = "零售退货单";
                           break;
                       case "209":
                           dt.Rows[i]["BillTypeName"] = "返利返点";
                           break;
                       case "210":
                           dt.Rows[i]["BillTypeName"] = "采购返点单";
                           break;
                       case "211":
                           dt.Rows[i]["BillTypeName"] = "盘点单";
                           break;
                       case "212":
                           dt.Rows[i]["BillTypeName"] = "初盘";
                           break;
                       case "213":
                           dt.Rows[i]["BillTypeName"] = "复盘";
                           break;
                       case "214":
                           dt.Rows[i]["BillTypeName"] = "账面";
                           break;
                       case "230":
                           dt.Rows[i]["BillTypeName"] = "门店订货单";
                           break;
                       case "231":
                           dt.Rows[i]["BillTypeName"] = "门店零售单";
                           break;
                       case "232":
                           dt.Rows[i]["BillTypeName"] = "门店零售退货单";
                           break;
                       case "233":
                           dt.Rows[i]["BillTypeName"] = "门店调剂单";
                           break;
                       case "234":
                           dt.Rows[i]["BillTypeName"] = "门店调剂派发单";
                           break;
                       case "235":
                           dt.Rows[i]["BillTypeName"] = "门店调剂收货单";
                           break;
                       case "236":
                           dt.Rows[i]["BillTypeName"] = "门店盘点单";
                           break;
                       case "237":
                           dt.Rows[i]["BillTypeName"] = "门店调拨单";
                           break;
                       // Case order does not matter in a switch, so IDs such as 17 and 27, listed
                       // after 237, match as usual.
                       case "17":
                           dt.Rows[i]["BillTypeName"] = "采购订货";
                           break;
                       case "27":
                           dt.Rows[i]["BillTypeName"] = "其它出库单";
                           break;
                       case "28":
                           dt.Rows[i]["BillTypeName"] = "成本调整单";
                           break;
                       case "29":
                           dt.Rows[i]["BillTypeName"] = "成本单";
                           break;
                       case "30":
                           dt.Rows[i]["BillTypeName"] = "借货管理";
                           break;
                       case "51":
                           dt.Rows[i]["BillTypeName"] = "坯布开单";
                           break;

                       case "53":
                           dt.Rows[i]["BillTypeName"] = "成品开单";
                           break;

                       case "52":
                           dt.Rows[i]["BillTypeName"] = "生产领用";
                           break;
                       case "54":
                           dt.Rows[i]["BillTypeName"] = "销售退货开单";
                           break;
                       case "55":
                           dt.Rows[i]["BillTypeName"] = "销售开单(新)";
                           break;
                       case "56":
                           dt.Rows[i]["BillTypeName"] = "销售订单转单";
                           break;
                       case "57":
                           dt.Rows[i]["BillTypeName"] = "销售发货转单";
                           break;
                       case "101":
                           dt.Rows[i]["BillTypeName"] = "制令单";
                           break;
                       case "103":
                           dt.Rows[i]["BillTypeName"] = "材料需求";
                           break;
                       case "104":
                           dt.Rows[i]["BillTypeName"] = "质检单(领料)";
                           break;
                       case "105":
                           dt.Rows[i]["BillTypeName"] = "入库管理";
                           break;
                       case "117":
                           dt.Rows[i]["BillTypeName"] = "缺料管理";
                           break;
                       case "126":
                           dt.Rows[i]["BillTypeName"] = "制造费用";
                           break;
                       case "110":
                           dt.Rows[i]["BillTypeName"] = "采购预算制单";
                           break;
                       case "120":
                           dt.Rows[i]["BillTypeName"] = "采购预算开单";
                           break;
                       case "108":
                           dt.Rows[i]["BillTypeName"] = "产成品质检单(收货回)";
                           break;
                       case "162":
                           dt.Rows[i]["BillTypeName"] = "过账(流程状态)";
                           break;
                       case "258":
                           dt.Rows[i]["BillTypeName"] = "配车卸货单";
                           break;
                       case "259":
                           dt.Rows[i]["BillTypeName"] = "企业活动登记";
                           break;
                       case "260":
                           dt.Rows[i]["BillTypeName"] = "生产报工登记";
                           break;
                       case "261":
                           dt.Rows[i]["BillTypeName"] = "工序派工单";
                           break;
						   case "137":
	                       dt.Rows[i]["BillTypeName"] = "智能开单";
	                       break;
                   }
               }
           }
           // Returns the copy; for an empty input it has only the input's columns.
           return dt1;
       }

    }
}
