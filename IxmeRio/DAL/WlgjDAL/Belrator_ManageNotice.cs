using System.Data;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_ManageNotice 公告
    /// </summary>
    public class Belrator_ManageNotice : Belrator_Manage<Model.Belrator_ManageNotice>
    {
        public Belrator_ManageNotice() : base("Belrator_ManageNotice", "NoticeID_")
        { }

        /// <summary>
        /// 全部职员 (a notice is for them)
        /// </summary>
        public DataTable GetALluser()
        {
            return util.GetResultBySql("select ETypeID_,UserCode,FullName from EType where Sonnum=0 and isnull(Deleted,0)=0 order by UserCode").Tables[0];
        }
    }
}
