/*
 * Forwards inserts of customer-network records and customer-visit records to a single data-layer
 * object held by each instance, and returns the data layer's integer result unchanged.
 */
using DBUtility;
using Model;




namespace BLL.Interface
{
    /// <summary>
    /// MyCustomerNetwork
    /// </summary>
   public class MyCustomerNetworkBLL
	{
		/// <summary>
		/// Created once per business object and shared by both insert methods; it is readonly, so
		/// it is never swapped.
		/// </summary>
		private readonly DBUtility.PhoneInterface.MyCustomerNetworkDB dal=new DBUtility.PhoneInterface.MyCustomerNetworkDB();
		public MyCustomerNetworkBLL()
		{}
        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.MyCustomerNetwork model)
        {
            return dal.Add(DbName, model);
        }

        /// <summary>
        /// 客户拜访情况表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public int MyCustomerCommunicateAdd(string DbName, Model.MyCustomerCommunicate model)
        {
            return dal.MyCustomerCommunicateAdd(DbName, model);
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
