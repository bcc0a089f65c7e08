/*
 * Fetches a cost report DataSet from the DBUtility GetCostReport data layer using the caller's
 * filters. It then hands the DataSet to the GetList(DataSet) overload of this partial class, which
 * produces GetCostReportt rows.
 */
using System.Collections.Generic;
using System.Data;
using DBUtility;
using DBUtility.InterfaceDB;
using ProPublic = KCUtil.util;
using Model;
using KCUtil;

namespace BLL.Interface
{
    public partial class GetCostReport
    {
        public List<GetCostReportt> GetList(string DbName, string editionname, string STypeid, string StartTime, string EndTime, string Etypeid_,
                                           string ATypeID_, string CountNub, string loginid)
        {
            DBUtility.InterfaceDB.GetCostReport dal = new DBUtility.InterfaceDB.GetCostReport();
            // Arguments are passed through unchanged, with DbName first as in this method's
            // signature; no filter is checked here.
            DataSet ds = dal.GetList(DbName,editionname,STypeid, StartTime, EndTime, Etypeid_, ATypeID_, CountNub, loginid);
            return GetList(ds);
        }

        /// <summary>
        /// Row type of the returned list. Every field, Total included, is held as a string with a
        /// plain getter and setter, so any number formatting is done where the strings are set.
        /// </summary>
        public class GetCostReportt
        {
            private string _ATypeID_;
            public string ATypeID_
            {
                get { return _ATypeID_; }
                set
                {
                    _ATypeID_ = value;
                }
            }
            private string _UserCode;
            public string UserCode
            {
                get { return _UserCode; }
                set
                {
                    _UserCode = value;
                }
            }
            private string _ATypeName;
            public string ATypeName
            {
                get { return _ATypeName; }
                set
                {
                    _ATypeName = value;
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

            private string _Total;
            public string Total
            {
                get { return _Total; }
                set
                {
                    _Total = value;
                }
            }
        }
    }
}
