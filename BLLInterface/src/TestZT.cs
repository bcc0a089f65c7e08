/*
 * Forwards four lookups to one data-layer object per instance and returns its booleans or
 * DataTables unchanged.
 */
using System.Data;
using Model;
using DBUtility;

namespace BLL.Interface
{
	/// <summary>
	/// TestZT
	/// </summary>
	public class TestZT
	{
		private readonly DBUtility.PhoneInterface.TestZT dal=new DBUtility.PhoneInterface.TestZT();
		public TestZT()
		{}

		#region  BasicMethod

		#region  ExtensionMethod

        public bool GetList(string ZTCode)
        {
            return dal.GetList(ZTCode);
        }


        public bool GetListvirytual(string ZTCode, string name)
        {
            return dal.GetListvirytual(ZTCode, name);
        }

        /// <summary>
        /// This method and GetListData pass no database name, unlike the methods above, so only
        /// virtualname, or nothing at all, reaches the data layer.
        /// </summary>
        public DataTable GetListvirtualData(string virtualname)
        {
            return dal.GetListvirtualData(virtualname);
        }

        public DataTable GetListData()
        {
            return dal.GetListData();
        }
		#endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
