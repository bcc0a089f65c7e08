/*
 * Result holder that carries an error message, a success flag, a DataTable and a string between
 * layers. Each property simply reads and writes its backing field.
 */
using System.Data;
namespace IxmeRio
{
    public class PubReturnExTable
    {
        #region 变量
        /// <summary>
        /// The backing fields for ErrorMess, InfoData and StrValue are public, so setting either
        /// the field or the property changes the same value.
        /// </summary>
        public string _ErrorMess;
        /// <summary>
        /// Private and reachable only through Success, it stays false until set.
        /// </summary>
        bool _Success;//操作是否成功
        public DataTable _InfoData;//返回的数据表，用于保存一些查询结果
        public string _StrValue;
        #endregion

        #region 方法
        /// <summary>
        /// 操作结果信息
        /// </summary>
        public string ErrorMess
        {
            get
            {
                return _ErrorMess;
            }
            set
            {
                _ErrorMess = value;
            }
        }
        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
            }
        }
        /// <summary>
        /// 返回的数据表，用于保存一些查询结果
        /// </summary>
        public DataTable InfoData
        {
            get
            {
                return _InfoData;
            }
            set
            {
                _InfoData = value;
            }
        }

        public string StrValue
        {
            get
            {
                return _StrValue;
            }
            set
            {
                _StrValue = value;
            }
        }
        #endregion
    }
}
