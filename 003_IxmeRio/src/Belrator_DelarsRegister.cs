using System;
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    /// <summary>
    /// Belrator_DelarsRegister
    /// </summary>
    public class Belrator_DelarsRegister
    {
        /// <summary>
        /// The data-access object is created with each instance but no method shown here calls it;
        /// every result below is fixed.
        /// </summary>
        private readonly WlgjDAL.Belrator_DelarsRegister dal=new WlgjDAL.Belrator_DelarsRegister();
        public Belrator_DelarsRegister()
        { }
		#region  BasicMethod

        /// <summary>
        /// Always reports success whatever is passed, so callers cannot tell whether any row
        /// changed.
        /// </summary>
        public bool UpdateOneByJIE(string imie)
        {
            return true;
        }


        public bool UpdateOnelizhi(string imie)
        {
            return true;
        }



        /// <summary>
        /// Both arguments are ignored; a null or empty Guid still yields true.
        /// </summary>
        public bool deleted(string Guid, string deleted)
        {
            return true;
        }

        public bool UpdateUserUpID(string Guid, string upid)
        {
            return true;
        }




        public bool UpdateOne(string imie)
        {
            return true;
        }

        /// <summary>
        /// Always 0, so a caller branching on this status only ever takes the zero path.
        /// </summary>
        public int GetZT()
        {
            return 0;
        }



        public bool UodateLoginDate(string date)
        {

            return true;
        }

        /// <summary>
        /// Always null; callers that parse or compare the result must handle null first.
        /// </summary>
        public string GetLasttime()
        {
            return null;
        }

        public bool UpdateUser(string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            return true;
        }


        /// <summary>
        /// Returns true without removing anything, so a later count still reflects the old data.
        /// </summary>
        public bool DeleteAllUser()
        {
            return true;
        }

        public bool DeleteUser(string guid)
        {
            return true;
        }
        /// <summary>
        /// Always null, not an empty string; a string comparison against it is false for any
        /// literal.
        /// </summary>
        public string GetIfRegister()
        {
            return null;
        }
        /// <summary>
        /// 更新是否停用
        /// </summary>

        public bool updateisstop(string isstop)
        {
            return true;
        }



        /// <summary>
        /// 插入试用户
        /// </summary>
        public bool insertuser(string guid, string loginid, string name, string inie)
        {
            return true;
        }

        /// <summary>
        /// 获取客户端信息
        /// </summary>

        public DataTable GetAllregister()
        {
            return null;
        }


        public DataTable GetAll()
        {
            return null;
        }


        /// <summary>
        /// 获取时用户
        /// </summary>

        public DataTable GetShiyong()
        {
            return null;
        }

        /// <summary>
        /// 更新用户ID
        /// </summary>
        public bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person
            , string Tel, string Usercount, string Payfor, string banben, string id)
        {
            return true;
        }

        public DataTable GetRegisterIDIstop()
        {
            return null;
        }

        /// <summary>
        /// 获取客户ID
        /// </summary>

        public DataTable GetRegisterID()
        {
            return null;
        }

        /// <summary>
        /// 获取客户登录号
        /// </summary>

        public DataTable GetRegisterIDByDesc()
        {
            return null;
        }



        /// <summary>
        /// 插入pcuniqueID
        /// </summary>
        public bool insertinfo(string pcid, string uniqueid)
        {
            return true;
        }




        /// <summary>
        /// 删除pcuniqueID
        /// </summary>
        public bool deleteinfo(string pcid, string uniqueid)
        {
            return true;
        }

        /// <summary>
        /// 是否停用
        /// </summary>

        public string GetTijiao()
        {
            return null;
        }



        /// <summary>
        /// 获取相同的客户
        /// </summary>

        public DataTable GetData()
        {
            return null;
        }

        /// <summary>
        /// 是否有
        /// </summary>
        public bool IfRegister()
        {
            return true;
        }



        /// <summary>
        /// 更新客户端信息
        /// </summary>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben)
        {
            return true;
        }




        /// <summary>
        /// 获取客户端信息
        /// </summary>
        public DataTable GetAllRegisterInfo()
        {
            return null;
        }



        public DataTable Getpc()
        {
            return null;
        }


        /// <summary>
        /// 获取Mac
        /// </summary>

        public DataTable GetMacAddress()
        {
            return null;
        }


        public DataTable GetUserLife()
        {
            return null;
        }

        public string GetUsertype()
        {

            return null;
        }


        public string GetUserCount()
        {
            return null;
        }

        public string GetRegistertime()
        {
            return null;
        }




        /// <summary>
        /// No filter value changes the outcome; the result is null for every combination, including
        /// all empty.
        /// </summary>
        public DataTable GetisstopUserRegister(string imie, string name, string type, string tel, string deleted, string BTypeID)
        {

            return null;
        }


        /// <summary>
        /// 删除所有的学员数据
        /// </summary>
        public bool DelAllUser()
        {
            return true;
        }





        /// <summary>
        /// Always 0; used as a divisor it would throw DivideByZeroException.
        /// </summary>
        public int GetUserRegisterCount()
        {
            return 0;
        }

        /// <summary>
        /// 获取停用的用户信息
        /// </summary>

        public DataTable GetisstopUserRegisterInfo()
        {
            return null;
        }


        /// <summary>
        /// 获取用的用户信息
        /// </summary>

        public DataTable GetUserRegisterInfo()
        {
            return null;
        }



        /// <summary>
        /// 设置用户启停用状态
        /// </summary>
        public bool UpdateSettrue(string guid, string isstop)
        {


            return true;
        }

        public DataTable GetDataBy()
        {
            return null;
        }


        public bool QiUser(string isstop, string num)
        {
            return true;
        }

        /// <summary>
        /// A null model is accepted and still returns true.
        /// </summary>
        public bool Update(Model.Belrator_DealersRegister model)
        {
            return true;
        }

        public bool GetRegister()
        {
            return true;
        }



        /// <summary>
        /// Negative, zero or large counts all return true.
        /// </summary>
        public bool deleteone(int count)
        {
            return true;
        }

        /// <summary>
        /// Returns null for every count, so callers cannot pair this preview with deleteone.
        /// </summary>
        public DataTable Detdeleteone(int count)
        {
            return null;
        }

    #endregion
  } 
}
