/*
 * Forwards existence checks, updates and inserts of a record model to one shared data-layer object
 * per instance, and returns its true or false result with no added logic.
 */
using Model;
using DBUtility;

namespace BLL.Interface
{
	/// <summary>
	/// Pigeon
	/// </summary>
	public class Pigeon
	{
		private readonly DBUtility.PhoneInterface.Pigeon dal=new DBUtility.PhoneInterface.Pigeon();
		public Pigeon()
		{}
		#region  BasicMethod

		#region  ExtensionMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, Model.Pigeon model)
        {
            return dal.Exists(DbName,model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Pigeon model)
        {
            return dal.Update(DbName, model);
        }

        /// <summary>
        /// This is separate from Update, and nothing here calls Exists first, so choosing between
        /// insert and update is left to the caller.
        /// </summary>
        public bool AddPigeon(string DbName, Model.Pigeon model)
        {
            return dal.AddPigeon(DbName, model);
        }
		#endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
