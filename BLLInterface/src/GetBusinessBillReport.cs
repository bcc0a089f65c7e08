using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

using DBUtility;

namespace BLL.Interface
{
    /// <summary>
    /// 对业务单据的查询
    /// </summary>
    public class GetBusinessBillReport
    {
        /// <summary>
        /// 账套名
        /// 排序ID
        /// “true”：是往来业务，“false”：是非往来业务
        /// 单据类型ID
        /// 单据编号ID
        /// </summary>
        public List<BusinessBillReport> GetList(string EditionName, string sortid, string IsBusiness, string BillTypeID, string BillNumberID, string DbName)
        {
            DataSet ds = new DBUtility.InterfaceDB.GetBusinessBillReport().GetList(EditionName, sortid, IsBusiness, BillTypeID, BillNumberID, DbName);
            return JsonConvert.DeserializeObject<List<BusinessBillReport>>(JsonConvert.SerializeObject(ds.Tables[0]));
        }

        /// <summary>
        /// One row of the business bill report, nested so outside code names it
        /// GetBusinessBillReport.BusinessBillReport. Every property is a string, including
        /// quantities, amounts, dates, IDs and the isUsed flag, so consumers parse them and decide
        /// themselves how an empty or null value is read. KTypeID_/KTypeName and
        /// KTypeID2_/KTypeName2 are two separate warehouse pairs; copying a row must keep them
        /// apart rather than merge them. ReTotal, BillTotal, FreeTotal, AtypeTotal and Preferential
        /// carry no rule here tying one to another, so nothing in this type keeps them consistent.
        /// A mapper that fills this type must set each one on its own.
        /// </summary>
        public class BusinessBillReport
        {
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BTypeName { get; set; }
            /// <summary>
            /// 业务员名称
            /// </summary>
            public string ETypeName { get; set; }
            /// <summary>
            /// 部门名称
            /// </summary>
            public string DTypeName { get; set; }
            /// <summary>
            /// 仓库名称
            /// </summary>
            public string KTypeName{get;set;}
            /// <summary>
            /// 备注
            /// </summary>
            public string Commnet{get;set;}
            /// <summary>
            /// 产品规格
            /// </summary>
            public string PStandard{get;set;}
            /// <summary>
            /// 产品型号
            /// </summary>
            public string PType { get; set; }
            /// <summary>
            /// 说明
            /// </summary>
            public string Explain{get;set;}
            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string SumQty { get; set; }
            /// <summary>
            /// 金额
            /// </summary>
            public string SumTotal { get; set; }
            /// <summary>
            /// 预收抵款账户
            /// </summary>
            public string PayMoneyAccount { get; set; }
            /// <summary>
            /// 预收结算金额
            /// </summary>
            public string FreeTotal { get; set; }
            /// <summary>
            /// 收款金额
            /// </summary>
            public string BillTotal{get;set;}
            /// <summary>
            /// 应收欠款
            /// </summary>
            public string ReTotal{get;set;}
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string BTypeID_{get;set;}
            /// <summary>
            /// 业务员ID
            /// </summary>
            public string ETypeID_{get;set;}
            /// <summary>
            /// 当仓用户所属ID
            /// </summary>
            public string KTypeID_{get;set;}
            /// <summary>
            /// 部门ID
            /// </summary>
            public string DTypeID_{get;set;}
            /// <summary>
            /// 结算账号ID
            /// </summary>
            public string AtypeID { get; set; }
            /// <summary>
            /// 结算账号编号
            /// </summary>
            public string AtypeUserCode { get; set; }
            /// <summary>
            /// 结算账号
            /// </summary>
            public string AtypeName { get; set; }
            /// <summary>
            /// 本次付款金额
            /// </summary>
            public string AtypeTotal { get; set; }
            /// <summary>
            /// 付款金额
            /// </summary>
            public string Preferential { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KTypeID2_ { get; set; }
            /// <summary>
            /// 仓库名称
            /// </summary>
            public string KTypeName2 { get; set; }
            /// <summary>
            /// 仓库主管名称
            /// </summary>
            public string CheckName { get; set; }
            /// <summary>
            /// 仓库主管ID
            /// </summary>
            public string CheckID { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据ID
            /// </summary>
            public string BillID { get; set; }
            /// <summary>
            /// 合同id_
            /// </summary>
            public string STypeID { get; set; }
            /// <summary>
            /// 合同Name
            /// </summary>
            public string STypeName { get; set; }
            /// <summary>
            /// 经营业务
            /// </summary>
            public string ToDate { get; set; }
            /// <summary>
            /// 图片1
            /// </summary>
            public string BillImage { get; set; }
            /// <summary>
            /// 收款账户ID
            /// </summary>
            public string PayATypeID_ { get; set; }
            /// <summary>
            /// 是否使用了优惠
            /// </summary>
            public string isUsed { get; set; }
            /// <summary>
            /// vip卡可用金额
            /// </summary>
            public string PreferenceMoney { get; set; }
            /// <summary>
            /// VipCardID
            /// </summary>
            public string VipCardID { get; set; }
            /// <summary>
            /// VIP卡编号
            /// </summary>
            public string VipCardNO { get; set; }

        }
    }
}
