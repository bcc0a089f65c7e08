/*
 * Passes bill-registration checks straight through to the DBUtility.PhoneInterface.BillPosting
 * data class, handing on the database name, edition name, bill number and bill type unchanged.
 */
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
        /// Qualified in full, since an unqualified BillPosting here names this class itself.
        /// </summary>
        private readonly DBUtility.PhoneInterface.BillPosting dal = new DBUtility.PhoneInterface.BillPosting();

        public bool IfEXistsBillcode(string DbName, string editionname, string billnumberid, string billtypeid)
        {
            return dal.IfEXistsBillcode(DbName, editionname, billnumberid, billtypeid);
        }

        public bool ifDataTrue(string DbName, string editionname, string billnumberid, string BillTypeID)
        {
            return dal.ifDataTrue(DbName, editionname, billnumberid, BillTypeID);
        }
    }
}
