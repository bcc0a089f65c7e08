/*
 * Business-layer wrapper around one DBUtility.PhoneInterface.Belrator_BillIndex instance held in
 * dal. Most methods forward their arguments to it and return its result unchanged. GetModelList
 * runs the filtered GetList and hands the first table to DataTableToList. DataTableToList calls
 * the data layer's DataRowToModel once per row and drops rows that map to null. GetAllList goes
 * through this class's own GetList with an empty filter. The nested Data class is the row shape
 * that GetBtypecard returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL.Interface
{
    /// <summary>
    /// 业务逻辑类Belrator_BillIndex 的摘要说明。
    /// </summary>
    public class Belrator_BillIndex
    {
        /// <summary>
        /// One data-access object is created with each business object and shared by every
        /// forwarding method; readonly keeps it from being replaced after construction.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_BillIndex dal = new DBUtility.PhoneInterface.Belrator_BillIndex();

        public bool Ifyanhuobyvchcode(string DbName, string vchcode)
        {
            return dal.Ifyanhuobyvchcode(DbName, vchcode);
        }


        /// <summary>
        /// The image bytes go to the data layer as given, and its int result is returned unchanged.
        /// </summary>
        public int UpdateBill(string DbName, string Billnumberid, byte[] imageBytes)
        {
            return dal.UpdateBill(DbName, Billnumberid, imageBytes);
        }

        /// <summary>
        /// All twenty arguments, Qty and Total included, are strings forwarded in the same
        /// positional order. Because any two can be swapped at a call site and still compile, the
        /// order must match the parameter list exactly.
        /// </summary>
        public bool yanshousql(string DbName, string editionname, string vchcode, string date, string Number, string btypeid, string etypeid, string ktypeid, string ktypeid2, string inputno, string DTypeId, string InputNo1, string InputNo2, string InputNo3, string InputNo4, string InputNo5, string BranchId, string BranchId2, string Qty, string Total)
        {
            return dal.yanshousql(DbName, editionname, vchcode, date, Number, btypeid, etypeid, ktypeid, ktypeid2, inputno, DTypeId, InputNo1, InputNo2, InputNo3, InputNo4, InputNo5,  BranchId, BranchId2,  Qty, Total);
        }

        #region  BasicMethod

        /// <summary>
        /// Belrator_BillIndex here names this enclosing class, not Model.Belrator_BillIndex, so the
        /// list holds the nested Data rows defined below.
        /// </summary>
        public List<Belrator_BillIndex.Data> GetBtypecard(string DbName, string btypeid)
        {
            return dal.GetBtypecard(DbName, btypeid);
        }

        public string gETsTATE(string DbName, string BillNumberID)
        {
            return dal.gETsTATE(DbName, BillNumberID);
        }

        /// <summary>
        /// 是否存在预约
        /// </summary>
        public bool Btypecardexists(string DbName, string Btypeid)
        {
            return dal.Btypecardexists(DbName, Btypeid);
        }
        /// <summary>
        ///  删除预约
        /// </summary>
        /// <returns></returns>
        public bool BtypecardDelete(string DbName, string Btypeid)
        {
            return dal.BtypecardDelete(DbName, Btypeid);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            return dal.Exists(DbName, BillNumberID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex model, string EditionName)
        {
            return dal.Add(DbName, model, EditionName);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Belrator_BillIndex model)
        {
            return dal.Update(DbName, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Num)
        {

            return dal.Delete(DbName, Num);
        }
        /// <summary>
        /// Overload keyed by the string BillNumberID rather than the int Num; each overload goes
        /// straight to the matching data-layer overload.
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {


            return dal.Delete(DbName, BillNumberID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            return dal.DeleteList(DbName, Numlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_BillIndex GetModel(string DbName, int Num)
        {

            return dal.GetModel(DbName, Num);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            return dal.GetList(DbName, strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(DbName, Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_BillIndex> GetModelList(string DbName, string strWhere)
        {
            // Tables[0] is read directly, so the returned DataSet must hold at least one table.
            // Only that first table is converted.
            DataSet ds = dal.GetList(DbName, strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将查询的表格转为list
        /// </summary>
        public List<Model.Belrator_BillIndex> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_BillIndex> modelList = new List<Model.Belrator_BillIndex>();
            int rowsCount = dt.Rows.Count;
            // With zero rows the loop is skipped and an empty list is returned, never null.
            if (rowsCount > 0)
            {
                Model.Belrator_BillIndex model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the data layer maps to null are skipped, so the list can be shorter
                    // than the table. For example, 5 rows with one null mapping give 4 models.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string DbName)
        {
            // Calls the two-argument GetList with an empty filter; what an empty strWhere selects
            // is decided by the data layer.
            return GetList(DbName, "");
        }


        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            return dal.GetRecordCount(DbName, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex are passed on without any check here.
            return dal.GetListByPage(DbName, strWhere, orderby, startIndex, endIndex);
        }

        public string GetDtypeId(string DbName, string typeid)
        {
            return dal.GetDtypeId(DbName, typeid);
        }

        #endregion  BasicMethod


        /// <summary>
        /// Row shape returned by GetBtypecard. Every value, Qty included, is a string behind plain
        /// get/set properties over private fields.
        /// </summary>
        public class Data
        {
            private String _Billnumberid;
            private String _Ptypeid;
            private String _Ptypename;
            private String _Qty;
            private String _UnitId_;
            private String _UnitName;
            private String _Comment;
            public String Billnumberid
            {
                get { return _Billnumberid; }
                set { _Billnumberid = value; }
            }
            public String Ptypeid
            {
                get { return _Ptypeid; }
                set { _Ptypeid = value; }
            }

            public String Ptypename
            {
                get { return _Ptypename; }
                set { _Ptypename = value; }
            }
            public String Qty
            {
                get { return _Qty; }
                set { _Qty = value; }
            }
            public String UnitId_
            {
                get { return _UnitId_; }
                set { _UnitId_ = value; }
            }
            public String UnitName
            {
                get { return _UnitName; }
                set { _UnitName = value; }
            }
            public String Comment
            {
                get { return _Comment; }
                set { _Comment = value; }
            }
        }
    }



}
