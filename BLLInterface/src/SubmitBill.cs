using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;

namespace BLL.Interface
{
	/// <summary>
	/// SubmitBill
	/// </summary>
	public class SubmitBill
	{
		private readonly DBUtility.PhoneInterface.SubmitBill dal=new DBUtility.PhoneInterface.SubmitBill();

        /// <summary>
        /// 审核退货单是否可以提交
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable exswl(string DbName, string sql)
        {

            return dal.exswl(DbName, sql);
        }

		#region  BasicMethod

        /// <summary>
        /// 验货单是否可以提交
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID">单据编号</param>
        /// <param name="Billtype">业务类型</param>
        /// <returns></returns>
        public bool YANHUOIsSubmitBill(string DbName, string BillNumberID, string Billtype)
        {

            return dal.YANHUOIsSubmitBill(DbName, BillNumberID, Billtype);
        }

        /// <summary>
        /// 单据是否可以提交( 退货单 验货单 盘点单 更新库存单)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID">单据编号</param>
        /// <param name="Billtype">业务类型</param>
        /// <param name="imageimage">图片</param>
        /// <returns></returns>
        public bool IsSubmitBill(string DbName, string BillNumberID, string Billtype, string editionname, string imageimage)
        {

            return dal.IsSubmitBill(DbName, BillNumberID, Billtype, editionname, imageimage);
        }

        /// <summary>
        /// 退货单过账
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool FZPosting(string DbName, string stypeid, string oldvchcode, string yanshouid, string etypeid, string editionname, string billnumberid)
        {

            return dal.FZPosting(DbName, stypeid, oldvchcode, yanshouid, etypeid, editionname, billnumberid);
        } 

        /// <summary>
        /// 下货单过账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="editionname"></param>
        /// <returns></returns>
        public DataTable HHPosting(string DbName, string vchcode, string editionname)
        {

            return dal.HHPosting(DbName, vchcode, editionname);
        }

        

        /// <summary>
        /// 订单过账
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public DataTable Posting(string DbName, string vchcode)
        {

            return dal.Posting(DbName, vchcode);
        }

        /// <summary>
        /// NET订单(返回对应账套类型的)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BILLNUMBERID">订单编号</param>
        /// <returns></returns>
        public DataTable FZNETPosting(string DbName, string BILLNUMBERID)
        {

            return dal.FZNETPosting(DbName, BILLNUMBERID);
        }


        /// <summary>
        /// 是否区域存在货号(库存单)
        /// </summary>
        /// <returns></returns>
        public Boolean GetCargoCheckDaata(string DbName, string stockid, string klocationid)
        {
            return dal.GetCargoCheckDaata(DbName, stockid, klocationid);
        }

        /// <summary>
        /// 获取数据是否已经成功导入
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="DbNameid"></param>
        /// <returns></returns>
        public Boolean GetDaata(string DbName, string DbNameid)
        {
            return dal.GetDaata(DbName, DbNameid);
        }

        /// <summary>
        /// 获取退货单征订是否已经成功导入
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="DbNameid"></param>
        /// <returns></returns>
        public Boolean fzGetDaata(string DbName, string DbNameid)
        {
            return dal.fzGetDaata(DbName, DbNameid);
        }


        /// <summary>
        /// 根据单据编号，业务类型，判断是否已经审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public Boolean IsAuditingBill(string DbName, string OperatorETypeID, string BillIndexType, string showReasonMx)
        {
            return dal.IsAuditingBill(DbName, OperatorETypeID, BillIndexType, showReasonMx);
        }

        /// <summary>
        /// 通过billnumberid获取sfVchOrderG中的vchcode
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public string GerVchcodeById(string DbName, string billnumberid)
        {
            return dal.GerVchcodeById(DbName, billnumberid);
        }


		#endregion  BasicMethod
	}
}
