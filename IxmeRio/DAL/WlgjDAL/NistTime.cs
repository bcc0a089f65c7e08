using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net.Sockets;

namespace WlgjDAL
{
    /// <summary>
    /// 网络时间: the time from a network time server (daytime protocol, RFC 867, in the NIST
    /// format "JJJJJ YY-MM-DD HH:MM:SS ..." in UTC). The server is the setting "NistTimeServer",
    /// host or host:port (port 13 when not given).
    /// </summary>
    public class NistTime
    {
        private static string _server;

        /// <summary>
        /// 时间服务器 (appSettings "NistTimeServer", "time.nist.gov" when unset)
        /// </summary>
        public static string Server
        {
            get { return _server ?? (_server = ConfigurationManager.AppSettings["NistTimeServer"] ?? "time.nist.gov"); }
            set { _server = value; }
        }

        public NistTime()
        { }

        /// <summary>
        /// 服务器时间 (local time); an unreachable server or an answer that is not a time throws
        /// </summary>
        public DateTime GetTime()
        {
            string[] address = Server.Split(':');
            using (TcpClient client = new TcpClient(address[0], address.Length > 1 ? int.Parse(address[1]) : 13))
            using (StreamReader reader = new StreamReader(client.GetStream()))
            {
                string[] fields = reader.ReadToEnd().Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 3)
                {
                    throw new FormatException("No time from " + Server);
                }
                return DateTime.ParseExact(fields[1] + " " + fields[2], "yy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal).ToLocalTime();
            }
        }
    }
}
