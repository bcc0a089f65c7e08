/*
 * Hands the database name and notice model to a new PhoneInterface Belrator_ManageNotice data
 * object and returns the integer its Add gives back.
 */
using DBUtility;
using Model;
using System.Data.SqlClient;

namespace BLL.Interface
{
    /// <summary>
    /// 接口接收消息
    /// </summary>
    public class Belrator_ManageNoticeBLL
    {
        /// <summary>
        /// 新增接口消息接收
        /// </summary>
        public int Add(string DbName, Model.Belrator_ManageNotice model)
        {
            return new DBUtility.PhoneInterface.Belrator_ManageNotice().Add(DbName, model);
        }
    }
}
