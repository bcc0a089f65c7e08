using DBUtility.PhoneInterface;
using Model;

namespace BLL.Interface
{
	/// <summary>
	/// 单据登记
	/// </summary>
	public class BillPosting
	{
        /// <summary>
        /// Always reports the bill code as existing, whatever the arguments.
        /// </summary>
        public bool IfEXistsBillcode(string DbName, string editionname, string billnumberid, string billtypeid)
        {
            return true;
        }

        /// <summary>
        /// Always reports the bill data as valid.
        /// </summary>
        public bool ifDataTrue(string DbName, string editionname, string billnumberid, string BillTypeID)
        {
            return true;
        }
    }
}
