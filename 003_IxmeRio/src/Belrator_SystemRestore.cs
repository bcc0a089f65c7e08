using WlgjDAL;
namespace IxmeRio
{
    public class Belrator_SystemRestore
    {

        /// <summary>
        /// Unused by both restore methods below, which return true without doing anything.
        /// </summary>
        private readonly WlgjDAL.Belrator_SystemRestore dal = new WlgjDAL.Belrator_SystemRestore();

        public bool wlgjSystemRestore() //ª÷∏¥––∞Ê
        { 
            return true;
        }
        /// <summary>
        /// RestoreAll has no effect; true and false give the same result.
        /// </summary>
        public bool WlgjSystemRestore(bool RestoreAll) //ª÷∏¥––∞Ê
        {
            return true;
        }

    }
}
