/*
 * Business-layer wrapper that forwards record operations keyed by an IMEI string to one
 * RenrevexDAL.Belrator_IMEIUSE instance. Its only logic of its own is list building: GetModelList
 * fetches a DataSet through the DAL's GetList and hands the first table to DataTableToList, which
 * converts each row with the DAL's DataRowToModel. GetAllList goes through this class's own
 * GetList(string) rather than calling the DAL directly.
 */
namespace IxmeRio
{
using System.Data;
using System.Collections.Generic;

    /// <summary>
    /// Belrator_IMEIUSE
    /// </summary>
    public class Belrator_IMEIUSE
    {
        private readonly RenrevexDAL.Belrator_IMEIUSE dal;
        
        public Belrator_IMEIUSE()
        {
	        dal=new RenrevexDAL.Belrator_IMEIUSE();
        }
        
        public bool Exists(string IMEI)
        {
            return dal.Exists(IMEI);
        }
        public bool Add(Model.Belrator_IMEIUSE model)
        {
            return dal.Add(model);
        }
        public bool Update(Model.Belrator_IMEIUSE model)
        {
            return dal.Update(model);
        }

        public bool Delete(string IMEI)
        {
            
            return dal.Delete(IMEI);
        }
        /// <summary>
        /// Takes all the IMEIs as one string, not a collection. Its separator and format are
        /// whatever the DAL expects.
        /// </summary>
        public bool DeleteList(string IMEIlist )
        {
            return dal.DeleteList(IMEIlist );
        }

        public Model.Belrator_IMEIUSE GetModel(string IMEI)
        {
            
            return dal.GetModel(IMEI);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// Top, strWhere and filedOrder are forwarded without any bounds or content check.
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            return dal.GetList(Top,strWhere,filedOrder);
        }
        public List<Model.Belrator_IMEIUSE> GetModelList(string strWhere)
        {
            // Tables[0] throws if the returned DataSet has no tables, and a null DataSet throws
            // before that.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        public List<Model.Belrator_IMEIUSE> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_IMEIUSE> modelList = new List<Model.Belrator_IMEIUSE>();
            int rowsCount = dt.Rows.Count;
            // Rows for which DataRowToModel returns null are skipped, so the list can be shorter
            // than the table; for example, 3 rows with one null model give 2 entries. An empty
            // table gives an empty list, never null.
            if (rowsCount > 0)
            {
                Model.Belrator_IMEIUSE model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        public DataSet GetAllList()
        {
            // Routed through this class's GetList, so a change there also changes GetAllList.
            return GetList("");
        }

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        
        /// <summary>
        /// startIndex and endIndex are not checked here. Whether they are inclusive, and what
        /// happens when start exceeds end, is up to the DAL.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
    }
}
