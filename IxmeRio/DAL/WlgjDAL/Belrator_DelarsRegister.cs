using System.Data;

namespace WlgjDAL
{
    /// <summary>
    /// 经销商版注册数据: the same records as RenrevexDAL.Belrator_Data, with the dealer's licence
    /// model and the phone users of one dealer (BTypeID).
    /// </summary>
    public class Belrator_DelarsRegister : RenrevexDAL.Belrator_Data
    {
        public Belrator_DelarsRegister()
        { }

        public bool Update(Model.Belrator_DealersRegister model)
        {
            return Update(model.FirstStartTime, model.Pchardware, model.RegisterTime, model.RegisterEndTime, model.RegisterUsercount,
                model.RegisterHardWareInfo, model.Type, model.IsStop);
        }

        public DataTable GetisstopUserRegister(string imie, string name, string type, string tel, string deleted, string BTypeID)
        {
            return GetUsers("IMEI", imie, "LoginName", name, "PhoneType", type, "PhoneTel", tel, "Deleted", deleted, "BTypeID", BTypeID);
        }
    }
}
