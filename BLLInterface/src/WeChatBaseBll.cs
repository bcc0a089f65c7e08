/*
 * Passes WeChat lookups and reports straight to the static DataSaveAPI.WeChat.DataWeChatBaseBll
 * methods and returns their results unchanged. ReturnWhere, ReturnBillNameWhere, GetUserData and
 * ReportDaySumMaryModel are reachable unqualified through the static import of Model.WeChatModel.
 * The list methods take DBName, then loginid, then the edition name. GetUserList, GetToDayReport
 * and GetALLListWeChat put EditionName first.
 */
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.WeChatModel;

namespace BLL.Interface
{
    public class WeChatBaseBll
    {
        /// <summary>
        /// Ten string arguments, CountNub included, are forwarded positionally. Mixing up the order
        /// compiles but sends values to the wrong filters.
        /// </summary>
        public List<ReturnWhere> GetPtypeList(string DBName, string loginid, string Editionname, string Parid, string UserCode, string FullName, string PY, string Stand, string Type, string CountNub)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetPtypeList(DBName, loginid, Editionname, Parid, UserCode, FullName, PY, Stand, Type, CountNub);
        }

        public List<ReturnWhere> GetStockList(string DBName, string loginid, string EditionName, string parid, string CountNub)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetStockList(DBName, loginid, EditionName, parid, CountNub);
        }

        public List<ReturnWhere> GetCustomerWx(string DBName, string loginid, string editionname, string parid, string usercode, string fullname, string tel, string py, string CountNub)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetCustomerWx(DBName, loginid, editionname, parid, usercode, fullname, tel, py, CountNub);
        }

        public List<ReturnWhere> GetEmployeeList(string DBName, string loginid, string editionname, string parid, string CountNub)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetEmployeeList(DBName, loginid, editionname, parid, CountNub);
        }

        public List<ReturnWhere> GetDepartmentList(string DBName, string loginid, string Editionname, string Parid, string CountNub)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetDepartmentList(DBName, loginid, Editionname, Parid, CountNub);
        }

        /// <summary>
        /// Returns ReturnBillNameWhere rather than the ReturnWhere used by the other list methods.
        /// </summary>
        public List<ReturnBillNameWhere> GetBillTypeList(string DBName, string loginid, string EditionName, string billtype, string type, string typename)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetBillTypeList(DBName, loginid, EditionName, billtype, type, typename);
        }

        public List<ReturnWhere> GetSTypeList(string DBName, string loginid, string EditionName, string parid, string CountNub)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetSTypeList(DBName, loginid, EditionName, parid, CountNub);
        }

        /// <summary>
        /// EditionName comes before DBName here, the reverse of the list methods above.
        /// </summary>
        public GetUserData GetUserList(string EditionName, string DBName, string weichatid)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetUserList(EditionName, DBName, weichatid);
        }

        public List<ReportDaySumMaryModel> GetToDayReport(string EditionName, string DBName, string stradate, string enddate)
        {
            // The start and end dates are forwarded as strings with no parsing or range check.
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetToDayReport(EditionName, DBName, stradate, enddate);
        }

        public List<Model.Belrator_UserLimit> GetALLListWeChat(string EditionName, string DBName, string YZM)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.GetALLListWeChat(EditionName, DBName, YZM);
        }

        /// <summary>
        /// Unlike the same-named methods in the bill classes, the whole conversion happens in the
        /// data layer, and no rows are filtered here.
        /// </summary>
        public List<Model.Belrator_UserLimit> DataTableToList(DataTable dt)
        {
            return DataSaveAPI.WeChat.DataWeChatBaseBll.DataTableToList(dt);
        }
    }
}
