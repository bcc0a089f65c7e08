/*
 * Produces an employee sales list. The DBUtility GetEmployeeSale data layer returns a DataSet
 * naming work tables; this code then normalizes the second table with SQL and reads it back with
 * Chinese column aliases. It calls DelTableName for both tables and converts the DataSet through
 * the GetList(DataSet) overload of this partial class. The SELECT runs before DelTableName is
 * called for the table it reads.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBUtility;
using DBUtility.InterfaceDB;
using ProPublic = KCUtil.util;
using Model;

namespace BLL.Interface
{
    public partial class GetEmployeeSale
    {
        public List<GetEmployeeSalee> GetList(string EditionName,  string SortID, string STypeID_, string BeginDate, string EndDate,
                                              string PTypeID_, string ETypeID, string BTypeID_, string KTypeID_, string CountNub, string UserId, int j,
                                              string PNum, string BNum, string KNum, string ENum,string DbName)
        {
            // The default sort column is 数量, the alias given to Qty in the SELECT below. A SortID
            // is used only if all its characters are letters, digits or underscores, and because
            // char.IsLetterOrDigit accepts Chinese characters, aliases such as 部门 pass too.
            string sortColumn = !string.IsNullOrEmpty(SortID) && SortID.All(c => char.IsLetterOrDigit(c) || c == '_') ? SortID : "数量";
            DBUtility.InterfaceDB.GetEmployeeSale dal = new DBUtility.InterfaceDB.GetEmployeeSale();
            DataSet ds = dal.GetList(EditionName, SortID, STypeID_, BeginDate, EndDate, PTypeID_, ETypeID, BTypeID_, KTypeID_, CountNub, UserId, j, PNum, BNum, KNum, ENum, DbName);

             // Table names starting with V_S go through FastSql1 and all others through FastSql;
             // both paths run the same two statements.
             if (ds.Tables[1].TableName.Substring(0, 3) == "V_S")
             {
                 // Null ETypeName values become empty strings because a null compared with <> in
                 // the WHERE below is not true, which would drop those rows from the result.
                 ProPublic.FastSql1("update " + ds.Tables[1].TableName + " set ETypeName=''  where ETypeName is null ");
                 // ETypeID is changed to int in the SQL table before it is read, so the ETypeID
                 // column comes back as an integer.
                 ProPublic.FastSql1("alter TABLE " + ds.Tables[1].TableName + " alter column ETypeID  int ");
             }
             else
             {
                 ProPublic.FastSql("update " + ds.Tables[1].TableName + " set ETypeName=''  where ETypeName is null ");
                 ProPublic.FastSql("alter TABLE " + ds.Tables[1].TableName + " alter column ETypeID  int "); 
             }
             // Trims the text columns, renames them to Chinese aliases and skips rows whose
             // ETypeName is one of four fixed labels; rows are ordered by the checked sort column,
             // descending.
             DataSet ds1 = ProPublic.GetResultBySql("select RTRIM(STypeName) 部门,Qty 数量,RTRIM(ETypeCode) 用户编号,RTRIM(ETypeName) as 用户名称,ETypeID from " + ds.Tables[1].TableName + " WHERE  (ETypeName <> '客户') AND (ETypeName <> '供应商') AND (ETypeName <> '经手人') AND (ETypeName <> '业务员') order by " + sortColumn + " desc"); 
             // DelTableName is given both table names from the data layer only after the read
             // above has finished.
             DelTableName(DbName, ds.Tables[0].TableName);
             DelTableName(DbName, ds.Tables[1].TableName);
             // Only the first result table is appended, and only when the read returned a DataSet
             // with at least one table.
             if (ds1 != null)
             {
                 if (ds1.Tables.Count > 0)
                 {
                     ds.Tables.Add(ds1.Tables[0].Copy());
                 }
             }
        
            return GetList(ds);
        }
        public class GetEmployeeSalee
        {
            private string _STypeID;
            public string STypeID
            {
                get { return _STypeID; }
                set
                {
                    _STypeID = value;
                }
            }
            private string _ETypeID_;
            public string ETypeID_
            {
                get { return _ETypeID_; }
                set
                {
                    _ETypeID_ = value;
                }
            }
            private string _ParID_;
            public string ParID_
            {
                get { return _ParID_; }
                set
                {
                    _ParID_ = value;
                }
            }
            private string _Sonnum;
            public string Sonnum
            {
                get { return _Sonnum; }
                set
                {
                    _Sonnum = value;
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
            private string _Unit;
            public string Unit
            {
                get { return _Unit; }
                set
                {
                    _Unit = value;
                }
            }
            private string _Qty;
            public string Qty
            {
                get { return _Qty; }
                set
                {
                    _Qty = value;
                }
            }
            private string _Price;
            public string Price
            {
                get { return _Price; }
                set
                {
                    _Price = value;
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
            private string _MTotal;
            public string MTotal
            {
                get { return _MTotal; }
                set
                {
                    _MTotal = value;
                }
            }

        }

    }
}
