/*
 * Customer update wrapper around a WlgjDAL.Belrator_UpdateCustomer instance. Every method forwards
 * its arguments unchanged and returns the bool or DataTable it gets back.
 */
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    public class Belrator_UpdateCustomer
    {
        private readonly WlgjDAL.Belrator_UpdateCustomer dal = new WlgjDAL.Belrator_UpdateCustomer();
        public Belrator_UpdateCustomer()
        { }
        #region  BasicMethod
  

        /// <summary>
        /// ªÒ»°ø¥ «∑Ò »Ó±®
        /// </summary>
        public DataTable GetData(string editionname,string uploadliginid,string shnehezt,string uploadzt)
        {
            // The four strings go in the order editionname, uploadliginid, shnehezt, uploadzt. All
            // are text, so the compiler will not catch a swap.
            return dal.GetData(editionname, uploadliginid, shnehezt, uploadzt);
        }





        /// <summary>
        /// ÃÓ»Î…Û∫À¥´—˘
        /// </summary>
        public bool updateoneshehe(string checkid,string btypeid)
        {
        return dal.updateoneshehe(checkid, btypeid);
        }


        /// <summary>
        /// ÃÓ»Î…Û∫À¥´—˘
        /// </summary>
        public bool updateonenoshehe(string checkid, string btypeid)
        {
        // Same signature as updateoneshehe; only the method name decides which data-layer call
        // runs.
        return dal.updateonenoshehe(checkid, btypeid);
        }
        /// <summary>
        /// ÃÓ»Î…Û∫À¥´—˘
        /// </summary>
        public bool updateshehe(string checkid)
        {
            // Takes only checkid, without the btypeid that the two methods above need.
            return dal.updateshehe(checkid);
        }







        public bool UpdateBtype(string editionname, string loginid)
        {
            return dal.UpdateBtype(editionname, loginid);

        }



        /// <summary>
        /// …æ≥˝º«¬º
        /// </summary>
        public bool DeleteUserData(string id)
        {
            return dal.DeleteUserData(id);
        }

    
        #endregion 
    }
}
