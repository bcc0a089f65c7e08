/*
 * Business layer over one RenrevexDAL.Belrator_SignCount instance. The query methods take month or
 * date bounds plus an employee or login id as strings and return the DAL's DataTable unchanged.
 * The standard record operations use an int Nub key. GetModelList chains the DAL's GetList, the
 * first table of the result, and DataTableToList, which maps rows with the DAL's DataRowToModel
 * and drops nulls.
 */
namespace IxmeRio
{
using System.Data;
using System.Collections.Generic;

    /// <summary>
    /// Belrator_SignCount
    /// </summary>
    public class Belrator_SignCount
    {
        private readonly RenrevexDAL.Belrator_SignCount dal;
        
        public Belrator_SignCount()
        {
	        dal=new RenrevexDAL.Belrator_SignCount();
        }
        
        /// <summary>
        /// month and employeeid are forwarded without parsing, so their format is set by the DAL
        /// query.
        /// </summary>
        public DataTable GetAttendanceData(string month,string employeeid)
        {
	        return dal.GetAttendanceData(month,employeeid);
        }
        /// <summary>
        /// Takes the same arguments as GetAttendanceData but calls a separate DAL method, so the
        /// two cannot be swapped blindly.
        /// </summary>
        public DataTable GetNewAttendanceData(string month, string employeeid)
        {
            return dal.GetNewAttendanceData(month, employeeid);
        }
        /// <summary>
        /// Filters by loginid instead of employeeid, and by a begin/end pair instead of a month.
        /// </summary>
        public DataTable GetNewAttendanceDataByLoginid(string loginid, string begindate, string enddate)
        {
            return dal.GetNewAttendanceDataByLoginid(loginid, begindate, enddate);
            
        }
        /// <summary>
        /// Get maxID
        /// </summary>
        public int GetMaxId()
        {
	        return dal.GetMaxId();
        }

        public System.Data.DataTable GetYCAttendanceData(string month, string employeeid)
        {
            return dal.GetYCAttendanceData(month, employeeid);
        }
        public DataTable GetTable(string starttime,string endtime,string employeeid)
        {
	        return dal.GetTable(starttime,endtime,employeeid);
        }
        /// <summary>
        /// zt is an extra filter passed straight through. GetendQIanCount below takes the same
        /// range and employee arguments without it.
        /// </summary>
        public System.Data.DataTable GetQIanCount(string starttime, string endtime, string employeeid, string zt)
        {
            return dal.GetQIanCount(starttime,endtime, employeeid, zt);
        }
        public System.Data.DataTable GetendQIanCount(string starttime, string endtime, string employeeid)
        {
            return dal.GetendQIanCount(starttime, endtime, employeeid);
        }
        /// <summary>
        /// Exists, GetModel and Delete take Nub as an int, while DeleteList takes all ids as one
        /// string whose format the DAL defines.
        /// </summary>
        public bool Exists(int Nub)
        {
            return dal.Exists(Nub);
        }
        public int Add(Model.Belrator_SignCount model)
        {
            return dal.Add(model);
        }
        public bool Update(Model.Belrator_SignCount model)
        {
            return dal.Update(model);
        }

        public bool Delete(int Nub)
        {
            
            return dal.Delete(Nub);
        }
        public bool DeleteList(string Nublist )
        {
            return dal.DeleteList(Nublist );
        }

        public Model.Belrator_SignCount GetModel(int Nub)
        {
            
            return dal.GetModel(Nub);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public List<Model.Belrator_SignCount> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read. A DataSet with no tables makes Tables[0] throw.
            return DataTableToList(ds.Tables[0]);
        }
        public List<Model.Belrator_SignCount> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_SignCount> modelList = new List<Model.Belrator_SignCount>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and returns an empty list. Rows whose DataRowToModel
            // result is null are dropped, so 4 rows with 1 null give 3 models.
            if (rowsCount > 0)
            {
                Model.Belrator_SignCount model;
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
            // Uses this class's GetList, so a change there also changes this method.
            return GetList("");
        }

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        
        /// <summary>
        /// The paging bounds and orderby are forwarded unchecked. Their meaning is defined by the
        /// DAL.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
    }
}
