/*
 * Business class for product-type images, built on the WlgjDAL.Belrator_Ptypeimage instance held
 * in dal. Each public method hands its arguments straight to the matching data-layer method and
 * returns its result exactly as received. Nothing is validated here, so null or empty strings
 * reach the data layer as given.
 */
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_Ptypeimage
    /// </summary>
    public class Belrator_Ptypeimage
    {
        /// <summary>
        /// Created once per instance and never replaced, so all calls on one object go through the
        /// same data-layer object.
        /// </summary>
        private readonly WlgjDAL.Belrator_Ptypeimage dal=new WlgjDAL.Belrator_Ptypeimage();
        public Belrator_Ptypeimage()
        { }
        #region  BasicMethod

        /// <summary>
        /// ªÒ»°–ƒ…¢ÕºœÒ
        /// </summary>

        public DataTable GetPtypeImg(string PTYPEID)
        {

            return dal.GetPtypeImg(PTYPEID);
        }



        public string PtypeidByUsercode(string editionname, string usercode)
        {
            return dal.PtypeidByUsercode(editionname, usercode);
        }

        public bool PtypeIf(string editionname, string usercode)
        {
            return dal.PtypeIf(editionname, usercode);
        }


        /// <summary>
        /// Takes the edition name and user code like PtypeIf, plus NubCount. IfExists below checks
        /// by ptypeid instead.
        /// </summary>
        public bool PtypeIfExists(string editionname, string usercode, string NubCount)
        {
            return dal.PtypeIfExists(editionname, usercode, NubCount);
        }


        public bool IfExists(string ptypeid, string NubCount)
        {
            return dal.IfExists(ptypeid, NubCount);
        }




        /// <summary>
        /// ∏¸–¬–ƒ…¢
        /// </summary>
        public int UpdatePtypeImagel(string editionname, string Usercode, string nub, byte[] imageBytes)
        {
            // imageBytes is an array, so the caller's own array reference is handed on; no copy is
            // made in this method.
            return dal.UpdatePtypeImagel(editionname, Usercode, nub, imageBytes);

        }





        /// <summary>
        /// ÃÌº”–ƒ…¢
        /// </summary>
        public int AddPtypeImagel(string editionname, string Usercode, string nub, byte[] imageBytes)
        {
            return dal.AddPtypeImagel(editionname, Usercode, nub, imageBytes);
        }


        /// <summary>
        /// ∏¸–¬◊”
        /// </summary>
        public int UpdateSeal(string ptypeid, string nub, byte[] imageBytes)
        {
            // Keyed by ptypeid rather than the editionname and Usercode pair that
            // UpdatePtypeImagel and AddPtypeImagel use.
            return dal.UpdateSeal(ptypeid, nub, imageBytes);
        }
        /// <summary>
        /// ÃÌº”◊”
        /// </summary>
        public int AddSeal(string ptypeid, string nub, byte[] imageBytes)
        {
            return dal.AddSeal(ptypeid, nub, imageBytes);
        }







        /// <summary>
        /// ∏¸–¬∫≈¬Î
        /// </summary>
        public int UpdateSealnub(string ptypeid, string nubcount, string nub)
        {
            // All three arguments are strings, so swapping nubcount and nub still compiles; keep
            // the order ptypeid, nubcount, nub.
            return dal.UpdateSealnub(ptypeid, nubcount, nub);
        }








        /// <summary>
        /// …æ≥˝ ˝æ›
        /// </summary>
        public int Delte(string ptypeid, string image)
        {
            // Passes ptypeid and image through and returns the data layer's int unchanged.
            return dal.Delte(ptypeid, image);
        }








        /// <summary>
        /// ≤ÂÕºœÒ
        /// </summary>
        public bool InsertPtypeImg(string Editionname, string typeid)
        {
            return dal.InsertPtypeImg(Editionname, typeid);
        }



        /// <summary>
        /// ªÒ»°ÕºœÒƒ⁄»›
        /// </summary>

        public DataTable getptypedata(string Editionname, string typeid)
        {

            return dal.getptypedata(Editionname, typeid);
        }





        public DataTable getreturndata(string Editionname, string parid)
        {
            // Takes parid where getptypedata takes typeid. Both return the data layer's table
            // unchanged.
            return dal.getreturndata(Editionname, parid);
        }
        #endregion  BasicMethod
    }
}
