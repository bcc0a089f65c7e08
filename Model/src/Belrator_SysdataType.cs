/*
 * Describes one system parameter or category entry, carrying an identifier, a class, several name
 * forms and either a numeric or a text value. [Serializable] lets runtime serializers copy the
 * private fields, and each property only reads or writes one of them. Nothing links ValueType to
 * which of SysValues or TypeValues is filled, so both can be set at once.
 */
using System;

namespace Model
{
    /// <summary>
    /// 实体类 Belrator_SysdataType 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Belrator_SysdataType
    {
        /// <summary>
        /// 唯一标识，自动生成
        /// </summary>
        private int _sysid;
        /// <summary>
        /// This is a plain int, so an object that was never loaded from storage reports 0 rather
        /// than having no value.
        /// </summary>
        public int SysID
        {
            set { _sysid = value; }
            get { return _sysid; }
        }
        /// <summary>
        /// 类型内码
        /// </summary>
        private string _stypeid_;
        public string STypeID_
        {
            set { _stypeid_ = value; }
            get { return _stypeid_; }
        }
        /// <summary>
        /// 类别；字符分类(系统参数，字符分类)
        /// </summary>
        private string _typeclass;
        public string TypeClass
        {
            set { _typeclass = value; }
            get { return _typeclass; }
        }
        /// <summary>
        /// 系统代码值；系统参数类别设置(数值用)
        /// </summary>
        private int? _sysvalues;
        /// <summary>
        /// Nullable, so null means no numeric value was set, which is not the same as a stored 0.
        /// </summary>
        public int? SysValues
        {
            set { _sysvalues = value; }
            get { return _sysvalues; }
        }
        /// <summary>
        /// 值类型(数值,字符)
        /// </summary>
        private string _valuetype;
        public string ValueType
        {
            set { _valuetype = value; }
            get { return _valuetype; }
        }
        /// <summary>
        /// 是否删除；1,0
        /// </summary>
        private int? _deleted;
        /// <summary>
        /// Nullable like SysValues, so null, 0 and 1 are three separate states, and a test such as
        /// Deleted == 1 treats null as not deleted.
        /// </summary>
        public int? Deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }
        /// <summary>
        /// 类别名称
        /// </summary>
        private string _typename;
        public string TypeName
        {
            set { _typename = value; }
            get { return _typename; }
        }
        /// <summary>
        /// 全称
        /// </summary>
        private string _fullname;
        public string FullName
        {
            set { _fullname = value; }
            get { return _fullname; }
        }
        /// <summary>
        /// 类型值
        /// </summary>
        private string _typevalues;
        /// <summary>
        /// The text value is kept apart from the nullable int SysValues, and setting one leaves the
        /// other as it was.
        /// </summary>
        public string TypeValues
        {
            set { _typevalues = value; }
            get { return _typevalues; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string _comment;
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        private string _say;
        public string Say
        {
            set { _say = value; }
            get { return _say; }
        }
        /// <summary>
        /// 英文名称
        /// </summary>
        private string _feld1;
        /// <summary>
        /// Feld1 and Feld2 sit beside TypeName as further name forms, and setting one does not copy
        /// its value into the others.
        /// </summary>
        public string Feld1
        {
            set { _feld1 = value; }
            get { return _feld1; }
        }
        /// <summary>
        /// 繁体名称
        /// </summary>
        private string _feld2;
        public string Feld2
        {
            set { _feld2 = value; }
            get { return _feld2; }
        }
        /// <summary>
        /// 预留字段
        /// </summary>
        private string _feld3;
        public string Feld3
        {
            set { _feld3 = value; }
            get { return _feld3; }
        }
    }
}
