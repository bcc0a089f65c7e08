/*
 * Passes sign-in, clock and visit-distance calls to one data-access object and returns its results
 * unchanged, except in the two list queries. Those two take the first table of the returned
 * DataSet and turn each row into a Model.Belrator_Signing through DataTableToList, which uses the
 * same object's DataRowToModel. Most methods take EditionName before DbName, but
 * GetSignTotalDatadal takes DbName first, so arguments must follow each signature.
 */
using System.Data;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using Model;
using DBUtility;
namespace BLL.Interface
{
    public class Belrator_Signing
    {
        /// <summary>
        /// The object is created along with this one and kept for its lifetime; every method here,
        /// DataTableToList included, goes through it.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_Signing dal = new DBUtility.PhoneInterface.Belrator_Signing();

        /// <summary>
        /// 根据条件查询坐标列表
        /// </summary>
        public List<Model.Belrator_Signing> BelratorSigningGetList(string EditionName, string DbName, string strWhere)
        {
            // strWhere goes to the data layer as given; only the first table of the result is read
            // and any further tables are ignored.
            return DataTableToList(dal.BelratorSigningGetList(EditionName, DbName, strWhere).Tables[0]);
        }

        /// <summary>
        /// 按签到类型查询
        /// </summary>
        public List<Model.Belrator_Signing> GetListBySignType(string EditionName, string DbName, string strWhere, string SignType)
        {
            // Follows the same path as BelratorSigningGetList, with SignType passed as its own
            // argument beside strWhere.
            return DataTableToList(dal.GetListBySignType(EditionName, DbName, strWhere, SignType).Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_Signing> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list, not null, and the rows keep their table order.
            List<Model.Belrator_Signing> modelList = new List<Model.Belrator_Signing>();
            foreach (DataRow row in dt.Rows)
            {
                // The mapping from row to model lives in the data layer, so column changes belong
                // there rather than here.
                modelList.Add(dal.DataRowToModel(row));
            }
            return modelList;
        }

        /// <summary>
        /// 得到外勤数据条数
        /// </summary>
        public int GetMaxId(string EditionName, string DbName, string EmployeeID, string Time, string SomeID)
        {
            // The data layer's int is returned unchanged; EmployeeID, Time and SomeID are strings
            // passed on without parsing.
            return dal.GetMaxId(EditionName, DbName, EmployeeID, Time, SomeID);
        }

        /// <summary>
        /// 更新坐标打卡情况
        /// </summary>
        public bool BelratorSignCountUpdate(string EditionName, string DbName, string EmployeeID, string Time, string obligate)
        {
            return dal.BelratorSignCountUpdate(EditionName, DbName, EmployeeID, Time, obligate);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Belrator_SignCountAdd(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            // This add returns an int while AddBtypeSign returns a bool, so each result must be
            // read by its own type.
            return dal.Belrator_SignCountAdd(EditionName, DbName, model);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool BelratorSignCountExists(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            return dal.BelratorSignCountExists(EditionName, DbName, model);
        }

        /// <summary>
        /// 判断是否第一次上下班打卡
        /// </summary>
        public bool TodayExists(string EditionName, string DbName, Model.Belrator_Signing Signing)
        {
            return dal.TodayExists(EditionName, DbName, Signing);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool AddBtypeSign(string EditionName, string DbName, string EtypeId, string BtypeId, string BetweenTime, string LeaveAddress)
        {
            return dal.AddBtypeSign(EditionName, DbName, EtypeId, BtypeId, BetweenTime, LeaveAddress);
        }

        /// <summary>
        /// 得到时间差
        /// </summary>
        public string GetBetweenTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The time difference comes back as a string, not a TimeSpan, so callers parse it
            // themselves.
            return dal.GetBetweenTime(EditionName, DbName, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int BelratorSigningAdd(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return dal.BelratorSigningAdd(EditionName, DbName, model);
        }

        /// <summary>
        /// 得到时间
        /// </summary>
        public string GetLoadTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return dal.GetLoadTime(EditionName, DbName, model);
        }

        /// <summary>
        /// 是否存在下班打卡首先判断改员工是否有上班打卡记录  没有的话返回no 有的话在判断时间是否大于上班打卡的2小时 是 返回true不做任何操作 不是 执行插入动作
        /// </summary>
        public bool TodayendtimeExists(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return dal.TodayendtimeExists(EditionName, DbName, model);
        }

        /// <summary>
        /// 与客户的距离
        /// </summary>
        public string[] GetDstance(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The distance comes back as a string array whose layout is set by the data layer.
            return dal.GetDstance(EditionName, DbName, model);
        }

        /// <summary>
        /// 外勤签到统计
        /// </summary>
        public DataTable GetSignTotalDatadal(string DbName, string EditionName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            // This method takes DbName first, unlike the others here, and returns the DataTable
            // itself rather than a model list.
            return dal.GetSignTotalDatadal(DbName, EditionName, BeginDate, EndDate, LoginID, UserID);
        }
    }
}
