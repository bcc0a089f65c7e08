namespace Model
{
    /// <summary>
    /// 菜类别标签
    /// </summary>
    public class Belrator_PtypeClass_RelatedEntity
    {
        #region 模型
        /// <summary>
        /// The sequence number is text, so ordering by it is by characters unless the values are
        /// padded.
        /// </summary>
        private string _nub;
        private string _ptypeid;
        private string _ptypeclassid;
        private string _comment;

        private string _deleted;
        #endregion
        #region 属性
        /// <summary>
        /// 序号
        /// </summary>
        public string Nub
        {
            set { _nub = value; }
            get { return _nub; }
        }
        /// <summary>
        /// 菜品内码
        /// </summary>
        public string Ptypeid_
        {
            // The property keeps the trailing underscore in Ptypeid_, while its field _ptypeid
            // does not.
            set { _ptypeid = value; }
            get { return _ptypeid; }
        }
        /// <summary>
        /// 菜类别内码
        /// </summary>
        public string Ptypeclassid
        {
            set { _ptypeclassid = value; }
            get { return _ptypeclassid; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public string Deleted
        {
            // A string here, unlike the int? Deleted of Belrator_SysdataType, EditionList and
            // EditionType, so checks compare text such as "1", not numbers.
            set { _deleted = value; }
            get { return _deleted; }
        }
        #endregion
    }
}
