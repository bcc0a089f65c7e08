using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_Pigeon, push devices (Model.Pigeon), the bill push settings and the
    /// bill and audit lookups that a push needs. The accounting database has one schema for every
    /// edition, so editionname chooses nothing here.
    /// </summary>
    public class Belrator_Pigeon
    {
        public Belrator_Pigeon()
        { }

        private static DataTable Query(string sql, params string[] nameValues)
        {
            SqlParameter[] parameters = new SqlParameter[nameValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SqlParameter(nameValues[2 * i], SqlDbType.NVarChar, 50);
                parameters[i].Value = nameValues[2 * i + 1];
            }
            return util.GetResultBySql(sql, parameters).Tables[0];
        }

        private const string Devices = "select Nub,IMIE,Logindate,AccessId,SecretKey,DeviceToken,LoginId,LoginName,TAG from Belrator_Pigeon ";
        private const string BillPigeon = "select Nub,LoginId,LoginName,BillType,ZT from Belrator_BillPigeon ";
        private const string Bills = "select b.Vchcode,b.Number,b.Date_,b.VchType,t.VchName,b.BTypeID_,b.ETypeID_,b.InputNo,b.Total";

        /// <summary>
        /// 该类单据在该状态下要推送到的设备
        /// </summary>
        public DataTable GetBillIfTui(string type, string zt)
        {
            return Query("select p.LoginId,p.LoginName,d.IMIE,d.AccessId,d.SecretKey,d.DeviceToken,d.TAG from Belrator_BillPigeon p join Belrator_Pigeon d on d.LoginId=p.LoginId where p.BillType=@type and p.ZT=@zt order by p.LoginId,d.Nub", "@type", type, "@zt", zt);
        }

        /// <summary>
        /// 该类单据的推送设置
        /// </summary>
        public DataTable GetBillPigeonBytype(string type)
        {
            return Query(BillPigeon + "where BillType=@type order by Nub", "@type", type);
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public DataTable GetVchtype(string editionname)
        {
            return Query("select VchType,VchName,CheckE from VchTypes order by VchType");
        }

        /// <summary>
        /// 全部单据推送设置
        /// </summary>
        public DataTable GetBillPigeon()
        {
            return Query(BillPigeon + "order by Nub");
        }

        /// <summary>
        /// 登录人的设备
        /// </summary>
        public DataTable GetPigeonLoginId(string loginid)
        {
            return Query(Devices + "where LoginId=@loginid order by Nub", "@loginid", loginid);
        }

        /// <summary>
        /// 设备绑定到登录人: false when the device is not registered
        /// </summary>
        public bool Update(string loginid, string loginname, string imie)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@loginid", SqlDbType.NVarChar,50),
                    new SqlParameter("@loginname", SqlDbType.NVarChar,50),
                    new SqlParameter("@imie", SqlDbType.NVarChar,50)};
            parameters[0].Value = loginid;
            parameters[1].Value = loginname;
            parameters[2].Value = imie;
            return util.FastSql("update Belrator_Pigeon set LoginId=@loginid,LoginName=@loginname,Logindate=getdate() where IMIE=@imie", parameters) > 0;
        }

        /// <summary>
        /// 接收通知的设备: those bound to a login
        /// </summary>
        public DataTable GetNoticeById()
        {
            return Query(Devices + "where isnull(LoginId,'')<>'' order by LoginId,Nub");
        }

        /// <summary>
        /// 全部设备
        /// </summary>
        public DataTable GetPigeon()
        {
            return Query(Devices + "order by Nub");
        }

        /// <summary>
        /// 删除一个设备
        /// </summary>
        public bool deleted(string nub)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@nub", SqlDbType.NVarChar,50)};
            parameters[0].Value = nub;
            return util.FastSql("delete from Belrator_Pigeon where Nub=@nub", parameters) > 0;
        }

        /// <summary>
        /// 设备是否可删除: it is still there
        /// </summary>
        public bool ifdeleted(string nub)
        {
            return GetPigeonByid(nub).Rows.Count > 0;
        }

        /// <summary>
        /// 按序号得到设备
        /// </summary>
        public DataTable GetPigeonByid(string eid)
        {
            return Query(Devices + "where Nub=@eid", "@eid", eid);
        }

        /// <summary>
        /// 登录人的单据推送设置
        /// </summary>
        public DataTable GetBillPigeonByid(string lid)
        {
            return Query(BillPigeon + "where LoginId=@lid order by Nub", "@lid", lid);
        }

        /// <summary>
        /// 手机开的单据
        /// </summary>
        public DataTable GetOURBillInfo(string editionname)
        {
            return Query("select b.BillNumberID,b.BillCode,b.BillDate,b.BillTypeID,t.VchName,b.BTypeID_,b.ETypeID_,b.LoginId,b.LoginName,b.sumTotal,b.State from Belrator_BillIndex b left join VchTypes t on t.VchType=b.BillTypeID order by b.BillDate desc,b.Num desc");
        }

        /// <summary>
        /// 账务单据, with the auditor and whether it is audited
        /// </summary>
        public DataTable GetBillInfo(string editionname)
        {
            return Query(Bills + ",b.CheckE,b.Checked from BillIndex b left join VchTypes t on t.VchType=b.VchType order by b.Date_ desc,b.Vchcode desc");
        }

        /// <summary>
        /// 订单
        /// </summary>
        public DataTable GetOrderBillInfo(string editionname)
        {
            return Query(Bills + " from OrderIndex b left join VchTypes t on t.VchType=b.VchType order by b.Date_ desc,b.Vchcode desc");
        }

        /// <summary>
        /// 该类单据的审核人: no row when bills of the type need no audit
        /// </summary>
        public DataTable GetShenHe(string editionname, string vchtype)
        {
            return Query("select VchType,VchName,CheckE from VchTypes where VchType=@vchtype and isnull(CheckE,'')<>''", "@vchtype", vchtype);
        }

        /// <summary>
        /// 单据在审核人处的状态: Checked 1 audited, 0 not yet; no row when operatorid is not its auditor
        /// </summary>
        public DataTable GetBillState(string editionname, string vchcode, string operatorid)
        {
            return Query("select Vchcode,Number,CheckE,Checked from BillIndex where Vchcode=@vchcode and CheckE=@operatorid", "@vchcode", vchcode, "@operatorid", operatorid);
        }

        /// <summary>
        /// 审核人名称
        /// </summary>
        public DataTable GetShenHeName(string editionname, string etypeid)
        {
            return Query("select ETypeID_,FullName from EType where ETypeID_=@etypeid", "@etypeid", etypeid);
        }

        /// <summary>
        /// 制单人
        /// </summary>
        public DataTable GetZhiDanrenId(string editionname, string vchcode)
        {
            return Query("select InputNo from BillIndex where Vchcode=@vchcode", "@vchcode", vchcode);
        }
    }
}
