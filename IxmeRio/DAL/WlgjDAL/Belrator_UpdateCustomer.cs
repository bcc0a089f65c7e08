/*
 * Lists, decides on and applies customer edits uploaded from the phone and kept in
 * Belrator_UpdateCustomer. GetData lists them beside the current BType name. The approve and
 * refuse methods move only waiting rows (ShenHeZT 0) through Check and stamp the checker and time.
 * UpdateBtype then copies the approved, not yet applied rows of one checker into BType and marks
 * them applied. An edit therefore reaches BType only after it is approved, and only when
 * UpdateBtype is called with the login that approved it.
 */
using System.Data;
using System.Text;
using KCUtil;
using static WlgjDAL.Belrator_Customer;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_UpdateCustomer, the customer changes uploaded from the phone:
    /// ShenHeZT 0 waiting, 1 approved, 2 refused; UploadZT 1 once written to the customer (BType)
    /// </summary>
    public class Belrator_UpdateCustomer
    {
        public Belrator_UpdateCustomer()
        { }

        /// <summary>
        /// 上传的修改; an empty value does not filter
        /// </summary>
        public DataTable GetData(string editionname, string uploadliginid, string shnehezt, string uploadzt)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select u.Num,u.BTypeID,b.FullName as OldName,u.FullName,u.Person,u.Tel,u.Address,u.UploadLoginID,u.UploadDate,u.CheckID,u.CheckDate,u.ShenHeZT,u.UploadZT ");
            strSql.Append("from Belrator_UpdateCustomer u left join BType b on b.BTypeID_=u.BTypeID where 1=1");
            // Each filter is appended only for a non-empty argument, so passing "" for all three
            // lists every row.
            if (uploadliginid != "")
            {
                strSql.Append(" and u.UploadLoginID=@UploadLoginID");
            }
            if (shnehezt != "")
            {
                strSql.Append(" and u.ShenHeZT=@ShenHeZT");
            }
            if (uploadzt != "")
            {
                strSql.Append(" and u.UploadZT=@UploadZT");
            }
            strSql.Append(" order by u.Num");
            // All three parameters are passed every time; one whose filter was not appended is
            // simply not referenced by the statement.
            return Query(strSql.ToString(), Parameter("@UploadLoginID", uploadliginid), Parameter("@ShenHeZT", shnehezt), Parameter("@UploadZT", uploadzt));
        }

        /// <summary>
        /// state is put into the text directly, and where narrows the rows; "" means every waiting
        /// row. The ShenHeZT=0 condition leaves already approved or refused rows unchanged. The
        /// result is true when at least one row changed, so deciding on a customer with nothing
        /// waiting returns false.
        /// </summary>
        private static bool Check(string state, string where, string checkid, string btypeid)
        {
            return util.FastSql("update Belrator_UpdateCustomer set ShenHeZT=" + state + ",CheckID=@CheckID,CheckDate=getdate() where ShenHeZT=0" + where,
                Parameter("@CheckID", checkid), Parameter("@BTypeID", btypeid)) > 0;
        }

        /// <summary>
        /// 审核通过客户的修改
        /// </summary>
        public bool updateoneshehe(string checkid, string btypeid)
        {
            return Check("1", " and BTypeID=@BTypeID", checkid, btypeid);
        }

        /// <summary>
        /// 审核不通过客户的修改
        /// </summary>
        public bool updateonenoshehe(string checkid, string btypeid)
        {
            return Check("2", " and BTypeID=@BTypeID", checkid, btypeid);
        }

        /// <summary>
        /// 审核通过全部待审的修改
        /// </summary>
        public bool updateshehe(string checkid)
        {
            // The where text is empty here, so the null BTypeID parameter is never referenced.
            return Check("1", "", checkid, null);
        }

        /// <summary>
        /// 把loginid审核通过的修改写入客户
        /// </summary>
        public bool UpdateBtype(string editionname, string loginid)
        {
            StringBuilder strSql = new StringBuilder();
            // isnull keeps BType's current value for any field the upload left null, so a partial
            // edit changes only the fields it gives.
            strSql.Append("update BType set FullName=isnull(u.FullName,BType.FullName),Person=isnull(u.Person,BType.Person),Tel=isnull(u.Tel,BType.Tel),Address=isnull(u.Address,BType.Address) ");
            strSql.Append("from Belrator_UpdateCustomer u where u.BTypeID=BType.BTypeID_ and u.CheckID=@CheckID and u.ShenHeZT=1 and u.UploadZT=0 ");
            // Runs in the same batch after the BType update and marks those rows applied. The
            // UploadZT=0 condition in both statements stops a row from being written to BType a
            // second time.
            strSql.Append("update Belrator_UpdateCustomer set UploadZT=1 where CheckID=@CheckID and ShenHeZT=1 and UploadZT=0");
            return util.FastSql(strSql.ToString(), Parameter("@CheckID", loginid)) > 0;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool DeleteUserData(string id)
        {
            // Num identifies one upload; the result is false when no row has that Num.
            return util.FastSql("delete from Belrator_UpdateCustomer where Num=@Num", Parameter("@Num", id)) > 0;
        }
    }
}
