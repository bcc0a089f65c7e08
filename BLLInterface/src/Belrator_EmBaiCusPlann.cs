using DBUtility;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web;

namespace BLL.Interface
{
    /// <summary>
    /// Groups the staff-visit query and save methods with the record types they return, which are
    /// nested here so callers name them as Belrator_EmBaiCusPlann.X.
    /// </summary>
    public class Belrator_EmBaiCusPlann
    {
        private readonly DBUtility.PhoneInterface.Belrator_EmBaiCusPlann dal = new DBUtility.PhoneInterface.Belrator_EmBaiCusPlann();

        /// <summary>
        /// 员工拜访-按员工获取拜访数据
        /// </summary>
        public List<Belrator_EmBaiCusPlann.BaiFangDATAT> GetBaiFangData(string DbName, string EditionName, string Btypeid)
        {
            return JsonConvert.DeserializeObject<List<Belrator_EmBaiCusPlann.BaiFangDATAT>>(JsonConvert.SerializeObject(dal.GetBaiFangData(DbName, EditionName, Btypeid)));
        }
        /// <summary>
        /// 员工拜访-按员工获取销售额
        /// </summary>
        public List<Belrator_EmBaiCusPlann.CusSaleReport> GetBaiFangSaleReport(string DbName, string EditionName, string Btypeid, string begindate, string enddate)
        {
            return JsonConvert.DeserializeObject<List<Belrator_EmBaiCusPlann.CusSaleReport>>(JsonConvert.SerializeObject(dal.GetBaiFangSaleReport(DbName, EditionName, Btypeid, begindate, enddate)));
        }
        /// <summary>
        /// 员工拜访-按员工获取客户详情
        /// </summary>
        public List<Belrator_EmBaiCusPlann.Cusinfo> GetBaiFangCusinfo(string DbName, string EditionName, string Btypeid)
        {
            return JsonConvert.DeserializeObject<List<Belrator_EmBaiCusPlann.Cusinfo>>(JsonConvert.SerializeObject(dal.GetBaiFangCusinfo(DbName, EditionName, Btypeid)));
        }

        /// <summary>
        /// 员工拜访-按员工获取拜访路线
        /// </summary>
        public List<Belrator_EmBaiCusPlann.baifanglu> GetBaiFangLv(string DbName, string EditionName, string eid, string bdate, string edate)
        {
            return JsonConvert.DeserializeObject<List<Belrator_EmBaiCusPlann.baifanglu>>(JsonConvert.SerializeObject(dal.GetBaiFangLv(DbName, EditionName, eid, bdate, edate)));
        }

        /// <summary>
        /// 员工拜访-获取指定时间的拜访数据
        /// </summary>
        public List<Belrator_EmBaiCusPlann.GetXuBaifangf> JsonGetXuBaifang(string DbName, string EditionName, string zt, string ename, string bdate, string edate)
        {
            return JsonConvert.DeserializeObject<List<Belrator_EmBaiCusPlann.GetXuBaifangf>>(JsonConvert.SerializeObject(dal.JsonGetXuBaifang(DbName, EditionName, zt, ename, bdate, edate)));
        }

        /// <summary>
        /// 拜访计划
        /// </summary>
        public string VisitPlan(string DbName, string EditionName, string LoginID, string LoginName, string BillDate, string BillNumberID, string Name, string Comment, List<VisitPlan> VisitPlan)
        {
            return dal.VisitPlan(DbName, EditionName, LoginID, LoginName, BillDate, BillNumberID, Name, Comment, VisitPlan);
        }
        
        /// <summary>
        /// Record type returned by JsonGetXuBaifang. Every field is a string, including the sign-in
        /// time and status, so callers must parse dates and compare statuses as text.
        /// </summary>
        public class GetXuBaifangf
        {
            /// <summary>
            /// 往来
            /// </summary>
            public string BTypeID { get; set; }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BTypeName { get; set; }
            /// <summary>
            /// 客户地址
            /// </summary>
            public string Address { get; set; }
            /// <summary>
            /// 签到时间
            /// </summary>
            public string QiandaoDate { get; set; }
            /// <summary>
            /// 签到地点
            /// </summary>
            public string QiandaoAddress { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public string ZT { get; set; }
            /// <summary>
            /// 拜访人ID
            /// </summary>
            public string LodeId { get; set; }
            /// <summary>
            /// 拜访人
            /// </summary>
            public string LodeName { get; set; }
            /// <summary>
            /// 新增人ID
            /// </summary>
            public string LodelLoginId { get; set; }
            /// <summary>
            /// 新增人
            /// </summary>
            public string LodeLoginName { get; set; }
            /// <summary>
            /// 公司地址
            /// </summary>
            public string CompanyAddress { get; set; }
        }

        /// <summary>
        /// 拜访路线
        /// </summary>
        public class baifanglu
        {
            /// <summary>
            /// 员工ID
            /// </summary>
            public string ETypeID { get; set; }

            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }

            /// <summary>
            /// 员工姓名
            /// </summary>
            public string ETypeName { get; set; }

            /// <summary>
            /// 拜访数
            /// </summary>
            public string Finish { get; set; }
        }
        /// <summary>
        /// 拜访客户详情
        /// </summary>
        public class Cusinfo
        {
            /// <summary>
            /// 排序
            /// </summary>
            public int Sort { get; set; }
            /// <summary>
            /// 往来ID
            /// </summary>
            public string BTypeID { get; set; }
            /// <summary>
            /// 往来名称
            /// </summary>
            public string Bfullname { get; set; }
            /// <summary>
            /// 地址
            /// </summary>
            public string CompanyAddress { get; set; }
            /// <summary>
            /// 电话
            /// </summary>
            public string Tel { get; set; }
            /// <summary>
            /// 客户分类
            /// </summary>
            public string Typefullname { get; set; }
            /// <summary>
            /// 应收余额
            /// </summary>
            public string ARTotal { get; set; }
            /// <summary>
            /// 联系人
            /// </summary>
            public string Person { get; set; }
            /// <summary>
            /// 联系电话
            /// </summary>
            public string LinkerTel { get; set; }
            /// <summary>
            /// 成交金额
            /// </summary>
            public string Total { get; set; }

        }

        /// <summary>
        /// 拜访销售额
        /// </summary>
        public class CusSaleReport
        {
            /// <summary>
            /// 单据ID
            /// </summary>
            public string Vchcode { get; set; }
            /// <summary>
            /// 编号
            /// </summary>
            public string Number { get; set; }
            /// <summary>
            /// 单据类型ID
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据类型名称
            /// </summary>
            public string BillTypename { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string Qty { get; set; }
            /// <summary>
            /// 均价
            /// </summary>
            public string Price { get; set; }
            /// <summary>
            /// 成交金额
            /// </summary>
            public string Total { get; set; }
            /// <summary>
            /// 日期
            /// </summary>
            public string Billdate { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string BTypeID { get; set; }
            /// <summary>
            /// 往来单位
            /// </summary>
            public string Bfullname { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 商品详细
            /// </summary>
            public string PfullName { get; set; }
        }
        /// <summary>
        /// Record type returned by GetBaiFangData: one row per visit day and employee. The date is
        /// a string, so sort and compare it with care, because text order only matches date order
        /// for fixed-width formats.
        /// </summary>
        public class BaiFangDATAT
        {
            /// <summary>
            /// 拜访当天日期
            /// </summary>
            public string Billdate { set; get; }

            /// <summary>
            /// 员工id
            /// </summary>
            public string ETypeID { set; get; }

            /// <summary>
            /// 员工名称
            /// </summary>
            public string Efullname { set; get; }
        }
    }
}
