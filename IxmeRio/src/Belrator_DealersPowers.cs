/*
 * Permission wrapper for dealers: each method forwards to the shared data-layer object and returns
 * its result unchanged. InstallBase returns nothing, so a caller learns of a failure there only if
 * the data layer throws.
 */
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
        public bool Updatevalues()
        {
            return dal.Updatevalues();
        }
        public void InstallBase(string EditionName)
        {
            dal.InstallBase(EditionName);
        }
        /// <summary>
        /// Takes only the image bytes and no id, so any choice of record is made inside the data
        /// layer.
        /// </summary>
        public int UpdateSeal(byte[] imageBytes) { return dal.UpdateSeal(imageBytes); }
        public DataTable GetPtypeList(string EditionName, string ParId, string UserId, string ZT) { return dal.GetPtypeList(EditionName, ParId, UserId, ZT); }
        public DataTable GetStypeList(string EditionName, string ParId, string UserId, string ZT) { return dal.GetStypeList(EditionName, ParId, UserId, ZT); }
        public DataTable GetAtypeList(string EditionName, string typeId, string UserId, string aparidd) { return dal.GetAtypeList(EditionName, typeId, UserId, aparidd); }
        public DataTable GetUser(string EditionName) { return dal.GetUser(EditionName); }
        /// <summary>
        /// The Update methods pass the state value (PZT or SZT) and UserId straight through and
        /// return the data layer's success flag.
        /// </summary>
        public bool UpdatePtype(string EditionName, string PCode, string PZT, string UserId) { return dal.UpdatePtype(EditionName, PCode, PZT, UserId); }
        public bool UpdateAType(string EditionName, string AtypeId, string PZT, string UserId) { return dal.UpdateAType(EditionName, AtypeId, PZT, UserId); }
        public bool UpdateStype(string EditionName, string AtypeId, string SZT, string UserId) { return dal.UpdateStype(EditionName, AtypeId, SZT, UserId); }
		#endregion  BasicMethod
	}
}
