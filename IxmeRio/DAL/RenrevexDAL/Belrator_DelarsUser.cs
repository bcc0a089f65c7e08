/*
 * Updates a login's name or its trading unit (BTypeID) in Belrator_User, and checks
 * Belrator_UserLimit for rights rows. It uses the base class's Execute and Query helpers, passing
 * each parameter as a name followed by its value.
 */
namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_DelarsUser, the dealer edition's login users: those of
    /// WlgjDAL.Belrator_User.
    /// </summary>
    public class Belrator_DelarsUser : WlgjDAL.Belrator_User
    {
        public Belrator_DelarsUser()
        { }

        /// <summary>
        /// 修改登录名
        /// </summary>
        public bool UdatelOginuser(string id, string name)
        {
            // An Execute count above zero is read as a login with this LoginId being found, so an
            // unknown id gives false.
            return Execute("update Belrator_User set LoginName=@name where LoginId=@id", "@id", id, "@name", name) > 0;
        }

        /// <summary>
        /// 修改登录账号的往来单位
        /// </summary>
        public bool Udatebtypeidf(string id, string name)
        {
            // The argument called name holds the new BTypeID value, not a name.
            return Execute("update Belrator_User set BTypeID=@name where LoginId=@id", "@id", id, "@name", name) > 0;
        }

        /// <summary>
        /// 是否已有权限
        /// </summary>
        public bool IfExistLimit(string typeid)
        {
            // Any row for the TypeID_ gives true, whatever its LimitType; IfExistLimitbyTYPE
            // narrows the test to one LimitType.
            return Query("select Num from Belrator_UserLimit where TypeID_=@TypeID", "@TypeID", typeid).Rows.Count > 0;
        }

        /// <summary>
        /// 是否已有该类型的权限
        /// </summary>
        public bool IfExistLimitbyTYPE(string typeid, string TYPE)
        {
            return Query("select Num from Belrator_UserLimit where TypeID_=@TypeID and LimitType=@LimitType", "@TypeID", typeid, "@LimitType", TYPE).Rows.Count > 0;
        }
    }
}
