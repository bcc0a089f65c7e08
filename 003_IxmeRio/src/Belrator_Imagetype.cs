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
            return null;
        }


        public DataTable GetListByid(string typeid)
        {
            return null;
        }

        /// <summary>
        /// Always 0 and leaves flag unchanged, so flag keeps whatever value the caller passed.
        /// </summary>
        public int Add(string typeid, string userceode, string name, string commrnt, ref string flag)
        {
            return 0;
        }


        /// <summary>
        /// Same as Add: returns 0 and leaves the ref flag untouched.
        /// </summary>
        public int update(string typeid, string userceode, string name, string commrnt, ref string flag)
        {
            return 0;
        }


        /// <summary>
        /// delete and deleteone both return 0 for any typeid, including null.
        /// </summary>
        public int delete(string typeid)
        {
            return 0;
        }

        public int deleteone(string typeid)
        {
            return 0;
        }

    
        #endregion  BasicMethod
    }
}
