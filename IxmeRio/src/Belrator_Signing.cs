/*
 * Business layer over one RenrevexDAL.Belrator_Signing instance, created in the constructor and
 * shared by every method. Several query methods take time ranges and ids as strings and return the
 * DAL's DataTable unchanged, differing in which filters they carry (EditionName, btypeid,
 * employeeid, zt). Record operations use an int Nub, and GetModelList converts the first table of
 * GetList through DataTableToList, using the DAL's DataRowToModel and skipping null results.
 */
namespace IxmeRio
{
using System.Data;
using System.Collections.Generic;

    /// <summary>
    /// Belrator_Signing
    /// </summary>
    public class Belrator_Signing
    {
        private readonly RenrevexDAL.Belrator_Signing dal;
        
        public Belrator_Signing()
        {
	        dal=new RenrevexDAL.Belrator_Signing();
        }
        
        public int GetMaxId()
        {
	        return dal.GetMaxId();
        }        
        /// <param name="time1">起始时间</param>
        /// <param name="time2">结束时间</param>
        /// <param name="btypeid">所在门店</param>
        /// <returns>表</returns>
        public DataTable GetOneTable(string EditionName, string time1, string time2,string btypeid)
        {
	        // EditionName is forwarded first, ahead of the time range, the same position it takes
	        // in GetTable.
	        return dal.GetOneTable(EditionName,time1,time2,btypeid);
        }
        /// <summary>
        /// Like GetOneTable, but it filters by employeeid and an extra zt value instead of btypeid.
        /// </summary>
        public DataTable GetTable(string EditionName, string starttime, string endtime, string employeeid,string zt)
        {
            return dal.GetTable(EditionName, starttime, endtime, employeeid,zt);
        }
        /// <summary>
        /// Carries no EditionName or zt, only the range and employeeid.
        /// </summary>
        public DataTable GetTableDay(string starttime, string endtime, string employeeid)
        {
            return dal.GetTableDay(starttime,endtime,employeeid);
        }
        /// <summary>
        /// year and time travel as separate strings. How they combine into a date is decided by the
        /// DAL.
        /// </summary>
        public DataTable GetOneDay(string year, string time)
        {
            return dal.GetOneDay(year, time);
        }
        /// <summary>
        /// time is forwarded together with the starttime/endtime pair.
        /// </summary>
        public DataTable GetSomeDay(string starttime,string endtime,string time)
        {
            return dal.GetSomeDay(starttime,endtime,time);
        }
        public bool Exists(int Nub)
        {
            return dal.Exists(Nub);
        }
        public int Add(Model.Belrator_Signing model)
        {
            return dal.Add(model);
        }
        public bool Update(Model.Belrator_Signing model)
        {
            return dal.Update(model);
        }

        public bool Delete(int Nub)
        {
            
            return dal.Delete(Nub);
        }
        /// <summary>
        /// All ids arrive as one string, unlike the int Nub taken by Delete.
        /// </summary>
        public bool DeleteList(string Nublist )
        {
            return dal.DeleteList(Nublist );
        }

        public Model.Belrator_Signing GetModel(int Nub)
        {
            
            return dal.GetModel(Nub);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public List<Model.Belrator_Signing> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] throws if the DAL returns a DataSet with no tables.
            return DataTableToList(ds.Tables[0]);
        }
        public List<Model.Belrator_Signing> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_Signing> modelList = new List<Model.Belrator_Signing>();
            int rowsCount = dt.Rows.Count;
            // No rows gives an empty list rather than null. A null model for a row is skipped, so
            // 5 rows with 2 nulls yield 3 entries.
            if (rowsCount > 0)
            {
                Model.Belrator_Signing model;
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
            // Goes through this class's GetList, so behaviour follows any change made there.
            return GetList("");
        }

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        
        /// <summary>
        /// startIndex, endIndex and orderby are passed unchecked to the DAL.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
    }
}
