using System.Data;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_DealersPowers, the dealer edition's data scope: that of Belrator_Powers.
    /// </summary>
    public class Belrator_DealersPowers : Belrator_Powers
    {
        public Belrator_DealersPowers()
        { }

        /// <summary>
        /// 补全职员的权限
        /// </summary>
        public bool Updatevalues()
        {
            InstallBase("");
            return true;
        }

        /// <summary>
        /// 保存公司印章
        /// </summary>
        public int UpdateSeal(byte[] imageBytes)
        {
            return new RenrevexDAL.Belrator_UserPower().AddSeal(imageBytes);
        }

        /// <summary>
        /// 科目权限: the children of aparidd under typeId
        /// </summary>
        public DataTable GetAtypeList(string EditionName, string typeId, string UserId, string aparidd)
        {
            return GetAtypeList(EditionName, typeId, UserId, aparidd, "");
        }
    }
}
