/*
 * Wraps the static methods of DataSaveAPI.UploadImageData.Datas one for one, forwarding arguments
 * and returning results unchanged. Nothing is held between calls. Apart from ToDataTable, which
 * takes only a list, every method takes EditionName before DbName. Two add methods take
 * UploadImage and UploadImage_list models respectively.
 */
using Model;

namespace BLL.Interface
{
	/// <summary>
	/// UploadImageData
	/// </summary>
	public class UploadImageData
	{
        /// <summary>
        /// The list is a non-generic IList, so its element type is not checked at compile time; the
        /// data layer builds the table from it.
        /// </summary>
        public System.Data.DataTable ToDataTable(System.Collections.IList list)
        {
           return DataSaveAPI.UploadImageData.Datas.ToDataTable(list);
        }
        public System.Data.DataTable ManageNoticeGetList(string EditionName, string DbName, string strWhere)
        {
            // strWhere is passed to the data layer as a raw string with no processing here.
            return DataSaveAPI.UploadImageData.Datas.ManageNoticeGetList(EditionName, DbName, strWhere);
        }
        public System.Data.DataTable ManagePromotionGetList(string EditionName, string DbName, string strWhere)
        {
            return DataSaveAPI.UploadImageData.Datas.ManagePromotionGetList(EditionName, DbName, strWhere);
        }
        /// <summary>
        /// 检查是否启用审核功能
        /// </summary>
        public bool GetIfAudit(string EditionName, string DbName, string ETypeID_)
        {

            // ETypeID_ is forwarded as given, and the bool comes from the data layer.
            return DataSaveAPI.UploadImageData.Datas.GetIfAudit(EditionName, DbName, ETypeID_);
     
        }
        public string ZtUnique(string EditionName, string DbName)
        {

           return DataSaveAPI.UploadImageData.Datas.ZtUnique(EditionName, DbName);
        }
        public System.Data.DataTable ManageRecommendedGetList(string EditionName, string DbName, string strWhere)
        {
            return DataSaveAPI.UploadImageData.Datas.ManageRecommendedGetList(EditionName, DbName, strWhere);
        }
        /// <summary>
        /// The int result is the data layer's, returned without interpretation.
        /// </summary>
        public int UploadImagelistAdd(string EditionName, string DbName, Model.UploadImage_list model)
        {
           return DataSaveAPI.UploadImageData.Datas.UploadImagelistAdd(EditionName, DbName, model);
        }
        public System.Data.DataTable GetImageTypeById(string EditionName, string DbName, string id)
        {

            return DataSaveAPI.UploadImageData.Datas.GetImageTypeById(EditionName, DbName, id);
        }
        /// <summary>
        /// UploadImageExists and UploadImageDelete work on the bill's image record; the
        /// UpLoadImagelist pair below works on the image list.
        /// </summary>
        public bool UploadImageExists(string EditionName, string DbName, string BillNumberID)
        {
           // Keyed by BillNumberID and forwarded unchanged.
           return DataSaveAPI.UploadImageData.Datas.UploadImageExists(EditionName, DbName, BillNumberID);
        }
        /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool UploadImageDelete(string EditionName, string DbName, string BillNumberID)
		{
            return DataSaveAPI.UploadImageData.Datas.UploadImageDelete(EditionName, DbName, BillNumberID);
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool UpLoadImagelistExists(string EditionName, string DbName, string BillNumberID)
        {
         return DataSaveAPI.UploadImageData.Datas.UpLoadImagelistExists(EditionName, DbName, BillNumberID);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool UpLoadImagelistDelete(string EditionName, string DbName, string BillNumberID)
        {
           // Keyed by the same BillNumberID string as the exists check above.
           return DataSaveAPI.UploadImageData.Datas.UpLoadImagelistDelete(EditionName, DbName, BillNumberID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int UploadImageAdd(string EditionName, string DbName, Model.UploadImage model)
        {
            // Takes Model.UploadImage, not the UploadImage_list model used by UploadImagelistAdd.
            return DataSaveAPI.UploadImageData.Datas.UploadImageAdd(EditionName, DbName, model);
        }
	}
}
