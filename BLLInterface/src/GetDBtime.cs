/*
 * Wraps one DBUtility.PhoneInterface.GetDBtime instance and forwards GetTimes and GetTimesDealers
 * with the given database name.
 */
namespace BLL.Interface
{
    public class GetDBtime
    {
        private readonly DBUtility.PhoneInterface.GetDBtime dal = new DBUtility.PhoneInterface.GetDBtime();
        public string  GetTimes(string DbName)
        {
            return  dal.GetTimes(DbName);          
        }
		public string GetTimesDealers(string DbName)
		{
			return dal.GetTimesDealers(DbName);
		}
    }
}
