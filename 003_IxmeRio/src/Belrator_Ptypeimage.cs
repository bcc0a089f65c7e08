using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_Ptypeimage
    /// </summary>
    public class Belrator_Ptypeimage
    {
        private readonly WlgjDAL.Belrator_Ptypeimage dal=new WlgjDAL.Belrator_Ptypeimage();
        public Belrator_Ptypeimage()
        { }
        #region  BasicMethod

        /// <summary>
        /// ªÒ»°–ƒ…¢ÕºœÒ
        /// </summary>

        public DataTable GetPtypeImg(string PTYPEID)
        {

            return null;
        }



        public string PtypeidByUsercode(string editionname, string usercode)
        {
            return null;
        }

        /// <summary>
        /// PtypeIf, PtypeIfExists and IfExists always return true, so an existence check never
        /// leads to an add.
        /// </summary>
        public bool PtypeIf(string editionname, string usercode)
        {
            return true;
        }


        public bool PtypeIfExists(string editionname, string usercode, string NubCount)
        {
            return true;
        }


        public bool IfExists(string ptypeid, string NubCount)
        {
            return true;
        }




        /// <summary>
        /// ∏¸–¬–ƒ…¢
        /// </summary>
        public int UpdatePtypeImagel(string editionname, string Usercode, string nub, byte[] imageBytes)
        {
            return 0;

        }





        /// <summary>
        /// ÃÌº”–ƒ…¢
        /// </summary>
        public int AddPtypeImagel(string editionname, string Usercode, string nub, byte[] imageBytes)
        {
            return 0;
        }


        /// <summary>
        /// ∏¸–¬◊”
        /// </summary>
        public int UpdateSeal(string ptypeid, string nub, byte[] imageBytes)
        {
            return 0;
        }
        /// <summary>
        /// ÃÌº”◊”
        /// </summary>
        public int AddSeal(string ptypeid, string nub, byte[] imageBytes)
        {
            return 0;
        }







        /// <summary>
        /// ∏¸–¬∫≈¬Î
        /// </summary>
        public int UpdateSealnub(string ptypeid, string nubcount, string nub)
        {
            return 0;
        }








        /// <summary>
        /// …æ≥˝ ˝æ›
        /// </summary>
        public int Delte(string ptypeid, string image)
        {
            return 0;
        }








        /// <summary>
        /// ≤ÂÕºœÒ
        /// </summary>
        public bool InsertPtypeImg(string Editionname, string typeid)
        {
            return true;
        }



        /// <summary>
        /// ªÒ»°ÕºœÒƒ⁄»›
        /// </summary>

        public DataTable getptypedata(string Editionname, string typeid)
        {

            return null;
        }





        /// <summary>
        /// Null for every parid; no parent-child data is built here.
        /// </summary>
        public DataTable getreturndata(string Editionname, string parid)
        {
            return null;
        }
        #endregion  BasicMethod
    }
}
