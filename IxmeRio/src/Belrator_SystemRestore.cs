/*
 * Forwards restore requests to WlgjDAL.Belrator_SystemRestore. Its two methods differ in name only
 * by the case of their first letter, and only the second takes RestoreAll.
 */
using WlgjDAL;
namespace IxmeRio
{
    public class Belrator_SystemRestore
    {

        private readonly WlgjDAL.Belrator_SystemRestore dal = new WlgjDAL.Belrator_SystemRestore();

        public bool wlgjSystemRestore() //ª÷∏¥––∞Ê
        { 
            return dal.wlgjSystemRestore();
        }
        public bool WlgjSystemRestore(bool RestoreAll) //ª÷∏¥––∞Ê
        {
            return dal.WlgjSystemRestore(RestoreAll);
        }

    }
}
