/*
 * A plain data holder for one color entry: identifiers, name, bar code, a row value, a tag and a
 * comment, all stored as unchecked strings.
 */
using System.Web;
using System.Data.SqlClient;

namespace Model
{
    /// <summary>
    ///说明：关于 Color 的描述
    /// </summary>
    public class Color
    {
        private string _colorid;
        public string xiwamaxnumber { get; set; }

        public string tag { get; set; }

        public string ColorID { get; set; }
        public string ColorName { get; set; }
        public string BarCode { get; set; }
        public string SysRow { get; set; }
        public string Comment { get; set; }
    }
}
