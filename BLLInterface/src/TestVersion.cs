/*
 * Returns, unchanged, the string that the data layer's GetList produces for the given database
 * name, through one data-layer object per instance.
 */
using Model;
using DBUtility;

namespace BLL.Interface
{
	/// <summary>
	/// TestVersion
	/// </summary>
	public class TestVersion
	{
		private readonly DBUtility.PhoneInterface.TestVersion dal=new DBUtility.PhoneInterface.TestVersion();
        

		#region  BasicMethod

		#region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public string GetList(string DbName)
        {

            return dal.GetList(DbName);
        }
		#endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
