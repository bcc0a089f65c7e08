using System.Data;
using Model;
namespace IxmeRio
{
	/// <summary>
	/// 业务逻辑类Belrator_DealersPowers 的摘要说明。
	/// </summary>
	public class Belrator_DealersPowers
	{
		/// <summary>
		/// The data-layer instance is created once per business object and is never reassigned.
		/// </summary>
		private readonly WlgjDAL.Belrator_DealersPowers dal=new WlgjDAL.Belrator_DealersPowers();
		public Belrator_DealersPowers()
		{}
		#region  BasicMethod
        /// <summary>
        /// Always reports true; nothing is checked or written here.
        /// </summary>
        public bool Updatevalues()
        {
            return true;
        }
        public void InstallBase(string EditionName)
        {
        }
        /// <summary>
        /// Always returns 0 whatever the image bytes are, so callers cannot use the result as a row
        /// count.
        /// </summary>
        public int UpdateSeal(byte[] imageBytes) { return 0; }
        /// <summary>
        /// Returns null, so callers must test for null before reading rows.
        /// </summary>
        public DataTable GetPtypeList(string EditionName, string ParId, string UserId, string ZT) { return null; }
        public DataTable GetStypeList(string EditionName, string ParId, string UserId, string ZT) { return null; }
        public DataTable GetAtypeList(string EditionName, string typeId, string UserId, string aparidd) { return null; }
        public DataTable GetUser(string EditionName) { return null; }
        /// <summary>
        /// Always returns true, so a false result never reaches callers.
        /// </summary>
        public bool UpdatePtype(string EditionName, string PCode, string PZT, string UserId) { return true; }
        public bool UpdateAType(string EditionName, string AtypeId, string PZT, string UserId) { return true; }
        public bool UpdateStype(string EditionName, string AtypeId, string SZT, string UserId) { return true; }
		#endregion  BasicMethod
	}
}
