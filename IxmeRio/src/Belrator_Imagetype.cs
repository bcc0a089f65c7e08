/*
 * Image type maintenance: list, add, update and delete calls forward straight to one shared
 * data-layer object and return its result unchanged.
 */
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_Imagetype
    /// </summary>
    public class Belrator_Imagetype
    {
        private readonly WlgjDAL.Belrator_Imagetype dal=new WlgjDAL.Belrator_Imagetype();
        public Belrator_Imagetype()
        { }
        #region  BasicMethod  

        public DataTable GetList()
        {
            return dal.GetList();
        }


        public DataTable GetListByid(string typeid)
        {
            return dal.GetListByid(typeid);
        }

        /// <summary>
        /// flag is passed by ref, so whatever the data layer writes to it reaches the caller;
        /// update handles flag the same way.
        /// </summary>
        public int Add(string typeid, string userceode, string name, string commrnt, ref string flag)
        {
            return dal.Add(typeid, userceode, name, commrnt, ref flag);
        }


        public int update(string typeid, string userceode, string name, string commrnt, ref string flag)
        {
            return dal.update(typeid, userceode, name, commrnt, ref flag);
        }


        /// <summary>
        /// delete and deleteone both take a typeid and return an int, each from its own data-layer
        /// method.
        /// </summary>
        public int delete(string typeid)
        {
            return dal.delete(typeid);
        }

        public int deleteone(string typeid)
        {
            return dal.deleteone(typeid);
        }

    
        #endregion  BasicMethod
    }
}
