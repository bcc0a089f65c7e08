/*
 * Business layer over one RenrevexDAL.Belrator_SysdataType instance. Besides the standard
 * SysID-keyed record operations and list conversion, it forwards several single-purpose reads and
 * updates. Most of these take one NewTypeValues string, but each calls a distinct DAL method.
 * Nothing here parses or validates values; every result is the DAL's, unchanged.
 */
namespace IxmeRio
{
using System.Collections.Generic;
using System.Data;
public class Belrator_SysdataType
    {
        private readonly RenrevexDAL.Belrator_SysdataType dal;

        public Belrator_SysdataType()
        {
            dal = new RenrevexDAL.Belrator_SysdataType();
        }
        
        /// <summary>
        /// Overloads Update by arity. This three-string form and the single-string Update further
        /// down call different DAL methods, so adding or removing an argument silently changes
        /// which one runs.
        /// </summary>
        public bool Update(string btypeid, string Longitude, string Latitude)
        {
            return dal.Update(btypeid, Longitude, Latitude);
        }

        public DataTable GetTime()
        {
            return dal.GetTime();
        }

        public DataTable Getadd()
        {
            return dal.Getadd();
        }
        public int GetMaxId()
        {
        	return dal.GetMaxId();
        }        
        /// <summary>
        /// Returns a string, unlike the neighbouring getters, which return DataTable.
        /// </summary>
        public string GeyQianDao()
        {
            return dal.GeyQianDao();
        }


        public DataTable GetTable()
        {
            return dal.GetTable();
        }

        public DataTable GetLastTime()
        {
            return dal.GetLastTime();
        }
        public bool Exists(int SysID)
        {
            return dal.Exists(SysID);
        }

        public int Add(Model.Belrator_SysdataType model)
        {
            return dal.Add(model);
        }
        


        /// <summary>
        /// Update, UpdateLastTime and UpdateTime each take one NewTypeValues string but call
        /// separate DAL methods, so they are not aliases.
        /// </summary>
        public bool Update(string NewTypeValues)
        {
            return dal.Update(NewTypeValues);
        }

        public bool UpdateLastTime(string NewTypeValues)
        {
            return dal.UpdateLastTime(NewTypeValues);
        }
        
         public bool UpdateTime(string NewTypeValues)
        {
            return dal.UpdateTime(NewTypeValues);
        }

         
        public bool Delete(int SysID)
        {
            
            return dal.Delete(SysID);
        }
        public bool DeleteList(string SysIDlist )
        {
            // SysIDlist is one string holding several ids, while Delete takes a single int SysID.
            return dal.DeleteList(SysIDlist );
        }

        public Model.Belrator_SysdataType GetModel(int SysID)
        {
            
            return dal.GetModel(SysID);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// Top, strWhere and filedOrder are forwarded without any check on Top.
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            return dal.GetList(Top,strWhere,filedOrder);
        }
        public List<Model.Belrator_SysdataType> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads only the first table of the DataSet. A DataSet with no tables makes the index
            // throw.
            return DataTableToList(ds.Tables[0]);
        }
        public List<Model.Belrator_SysdataType> DataTableToList(DataTable dt)
        {
            List<Model.Belrator_SysdataType> modelList = new List<Model.Belrator_SysdataType>();
            int rowsCount = dt.Rows.Count;
            // An empty table returns an empty list. For example, 2 rows where one maps to null
            // give a list of 1.
            if (rowsCount > 0)
            {
                Model.Belrator_SysdataType model;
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
            // Calls this class's GetList(string), the one-argument overload, not the Top/order
            // overload.
            return GetList("");
        }

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        
        /// <summary>
        /// Paging arguments reach the DAL unchanged.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
    }
}
