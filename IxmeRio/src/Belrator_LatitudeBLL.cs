/*
 * Forwards saves, updates and a where-string existence check for longitude/latitude pairs tied to
 * a btypeid to RenrevexDAL.Belrator_LatitudeDal. The coordinates travel as strings with no parsing
 * or range check here.
 */
using System.Data.SqlClient;

namespace IxmeRio
{
    public class Belrator_LatitudeBLL
    {
        private readonly RenrevexDAL.Belrator_LatitudeDal dal;

        public Belrator_LatitudeBLL()
        {
            dal = new RenrevexDAL.Belrator_LatitudeDal();
        }

        public bool savedata(string btypeid, string Longitude, string Latitude)
        {
            return dal.savedata(btypeid, Longitude, Latitude);
        }

        public bool updata(string btypeid, string Longitude, string Latitude)
        {
            return dal.updata(btypeid, Longitude, Latitude);
        }

        /// <summary>
        /// The where text goes to the DAL verbatim.
        /// </summary>
        public bool isbtype(string where)
        {
            return dal.isbtype(where);
        }
    }
}
