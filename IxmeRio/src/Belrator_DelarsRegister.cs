/*
 * Registration and user-licence wrapper: every method hands its arguments, unchanged and in order,
 * to one data-layer object created with this instance and returns whatever it returns. Nothing is
 * cached here, so each getter asks the data layer again on every call.
 */
using System;
using System.Data;
using WlgjDAL;
namespace IxmeRio
{
    public class Belrator_DelarsRegister
    {
        /// <summary>
        /// Readonly and created with the wrapper; each method below goes through it.
        /// </summary>
        private readonly WlgjDAL.Belrator_DelarsRegister dal=new WlgjDAL.Belrator_DelarsRegister();
        public Belrator_DelarsRegister()
        { }
		#region  BasicMethod

        /// <summary>
        /// UpdateOneByJIE, UpdateOnelizhi and UpdateOne all take one imie string and differ only in
        /// which data-layer method they call.
        /// </summary>
        public bool UpdateOneByJIE(string imie)
        {
            return dal.UpdateOneByJIE(imie);
        }


        public bool UpdateOnelizhi(string imie)
        {
            return dal.UpdateOnelizhi(imie);
        }



        /// <summary>
        /// The second argument is also named deleted and is passed as a string, so its accepted
        /// values are set by the data layer.
        /// </summary>
        public bool deleted(string Guid, string deleted)
        {
            return dal.deleted(Guid, deleted);
        }

        public bool UpdateUserUpID(string Guid, string upid)
        {
            return dal.UpdateUserUpID(Guid, upid);
        }




        public bool UpdateOne(string imie)
        {
            return dal.UpdateOne(imie);
        }

        /// <summary>
        /// GetZT returns the data layer's int as is; no mapping of its values happens here.
        /// </summary>
        public int GetZT()
        {
            return dal.GetZT();
        }



        /// <summary>
        /// date is forwarded as a string with no parsing, so its format is whatever the data layer
        /// expects.
        /// </summary>
        public bool UodateLoginDate(string date)
        {

            return dal.UodateLoginDate(date);
        }

        public string GetLasttime()
        {
            return dal.GetLasttime();
        }

        public bool UpdateUser(string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            return dal.UpdateUser(GUID, USEPEOPLE, PHONETYPE, PHONETEL);
        }


        /// <summary>
        /// DeleteAllUser and DeleteUser forward without any confirmation step; DeleteAllUser takes
        /// no filter at all.
        /// </summary>
        public bool DeleteAllUser()
        {
            return dal.DeleteAllUser();
        }

        public bool DeleteUser(string guid)
        {
            return dal.DeleteUser(guid);
        }
        public string GetIfRegister()
        {
            return dal.GetIfRegister();
        }
        /// <summary>
        /// 更新是否停用
        /// </summary>

        public bool updateisstop(string isstop)
        {
            return dal.updateisstop(isstop);
        }



        /// <summary>
        /// 插入试用户
        /// </summary>
        public bool insertuser(string guid, string loginid, string name, string inie)
        {
            return dal.insertuser(guid, loginid, name, inie);
        }

        /// <summary>
        /// 获取客户端信息
        /// </summary>

        public DataTable GetAllregister()
        {
            return dal.GetAllregister();
        }


        public DataTable GetAll()
        {
            return dal.GetAll();
        }


        /// <summary>
        /// 获取时用户
        /// </summary>

        public DataTable GetShiyong()
        {
            return dal.GetShiyong();
        }

        /// <summary>
        /// 更新用户ID
        /// </summary>
        public bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person
            , string Tel, string Usercount, string Payfor, string banben, string id)
        {
            // All eleven arguments are strings forwarded in this exact order with id last. A
            // swapped pair still compiles, so the order must match the data-layer signature.
            return dal.UpdateGetRegisterID(Cusercode, Company, Sheng, Shi, RegisterType, Person, Tel, Usercount, Payfor, banben, id);
        }

        public DataTable GetRegisterIDIstop()
        {
            return dal.GetRegisterIDIstop();
        }

        /// <summary>
        /// 获取客户ID
        /// </summary>

        public DataTable GetRegisterID()
        {
            return dal.GetRegisterID();
        }

        /// <summary>
        /// 获取客户登录号
        /// </summary>

        public DataTable GetRegisterIDByDesc()
        {
            return dal.GetRegisterIDByDesc();
        }



        /// <summary>
        /// 插入pcuniqueID
        /// </summary>
        public bool insertinfo(string pcid, string uniqueid)
        {
            // insertinfo and deleteinfo take the same pcid and uniqueid pair, in the same order.
            return dal.insertinfo(pcid, uniqueid);
        }




        /// <summary>
        /// 删除pcuniqueID
        /// </summary>
        public bool deleteinfo(string pcid, string uniqueid)
        {
            return dal.deleteinfo(pcid, uniqueid);
        }

        /// <summary>
        /// 是否停用
        /// </summary>

        public string GetTijiao()
        {
            return dal.GetTijiao();
        }



        /// <summary>
        /// 获取相同的客户
        /// </summary>

        public DataTable GetData()
        {
            return dal.GetData();
        }

        /// <summary>
        /// 是否有
        /// </summary>
        public bool IfRegister()
        {
            return dal.IfRegister();
        }



        /// <summary>
        /// 更新客户端信息
        /// </summary>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben)
        {
            // Twelve string arguments go through in order, starting with type, uniqueid and pcid;
            // as with UpdateGetRegisterID, the compiler cannot catch a swapped pair.
            return dal.Updatep(type, uniqueid, pcid, Cusercode, Company, Sheng, Shi, Person, Tel, Usercount, PayFor, banben);
        }




        /// <summary>
        /// 获取客户端信息
        /// </summary>
        public DataTable GetAllRegisterInfo()
        {
            return dal.GetAllRegisterInfo();
        }



        public DataTable Getpc()
        {
            return dal.Getpc();
        }


        /// <summary>
        /// 获取Mac
        /// </summary>

        public DataTable GetMacAddress()
        {
            return dal.GetMacAddress();
        }


        public DataTable GetUserLife()
        {
            return dal.GetUserLife();
        }

        /// <summary>
        /// GetUsertype, GetUserCount and GetRegistertime return strings, so any conversion of these
        /// values is up to the caller.
        /// </summary>
        public string GetUsertype()
        {

            return dal.GetUsertype();
        }


        public string GetUserCount()
        {
            return dal.GetUserCount();
        }

        public string GetRegistertime()
        {
            return dal.GetRegistertime();
        }




        /// <summary>
        /// Six filters are forwarded in order with BTypeID last; deleted is again a string.
        /// </summary>
        public DataTable GetisstopUserRegister(string imie, string name, string type, string tel, string deleted, string BTypeID)
        {

            return dal.GetisstopUserRegister(imie, name, type, tel, deleted, BTypeID);
        }


        /// <summary>
        /// 删除所有的学员数据
        /// </summary>
        public bool DelAllUser()
        {
            return dal.DelAllUser();
        }





        /// <summary>
        /// Returns an int count, unlike GetUserCount, which returns a string.
        /// </summary>
        public int GetUserRegisterCount()
        {
            return dal.GetUserRegisterCount();
        }

        /// <summary>
        /// 获取停用的用户信息
        /// </summary>

        public DataTable GetisstopUserRegisterInfo()
        {
            return dal.GetisstopUserRegisterInfo();
        }


        /// <summary>
        /// 获取用的用户信息
        /// </summary>

        public DataTable GetUserRegisterInfo()
        {
            return dal.GetUserRegisterInfo();
        }



        /// <summary>
        /// 设置用户启停用状态
        /// </summary>
        public bool UpdateSettrue(string guid, string isstop)
        {


            // isstop goes through as a string, as in updateisstop and QiUser.
            return dal.UpdateSettrue(guid, isstop);
        }

        public DataTable GetDataBy()
        {
            return dal.GetDataBy();
        }


        public bool QiUser(string isstop, string num)
        {
            return dal.QiUser(isstop, num);
        }

        /// <summary>
        /// Takes a whole model object instead of separate strings and returns the data layer's
        /// success flag.
        /// </summary>
        public bool Update(Model.Belrator_DealersRegister model)
        {
            return dal.Update(model);
        }

        public bool GetRegister()
        {
            return dal.GetRegister();
        }



        /// <summary>
        /// deleteone and Detdeleteone take the same int count; one returns a success flag, the
        /// other a DataTable.
        /// </summary>
        public bool deleteone(int count)
        {
            return dal.deleteone(count);
        }

        public DataTable Detdeleteone(int count)
        {
            return dal.Detdeleteone(count);
        }

    #endregion
  } 
}
