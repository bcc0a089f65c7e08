/*
 * Passes a stock-count state query for a database, edition, warehouse and time to the data-layer
 * class and returns its boolean answer unchanged.
 */
using Newtonsoft.Json;
using System.Data.SqlClient;
using Model;
using DBUtility;
using Common;

namespace BLL.Interface
{
	public class GetStockPDState
	{
        private readonly DBUtility.PhoneInterface.GetStockPDState dal = new DBUtility.PhoneInterface.GetStockPDState();

        public bool StockPDState(string DbName, string EditionName, string KTypeID_,string Time)
		{
			return dal.StockPDState(DbName, EditionName, KTypeID_, Time);
		}
	}
}
