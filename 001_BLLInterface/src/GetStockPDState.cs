using Newtonsoft.Json;
using System.Data.SqlClient;
using Model;
using DBUtility;
using Common;

namespace BLL.Interface
{
	public class GetStockPDState
	{
        public bool StockPDState(string DbName, string EditionName, string KTypeID_,string Time)
		{
			return true;
		}
	}
}
