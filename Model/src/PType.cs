/*
 * Holds one record of descriptive data as 21 public string properties, each a plain get and set
 * over its own private field, with no checks, conversion or links between them. Values that read
 * as numbers or lists, such as RowIndex, Soncount, UseLifeDay, ColorIdList and SizeIdList, are
 * kept as text, so callers must parse them, and any property never set returns null. The class has
 * no behaviour of its own, so rules on how TypeID_, ParID, Leveal and Sonnum relate to one another
 * are not enforced here.
 */
using System;

namespace Model
{
    public class PType
    {
        /// <summary>
        /// 1.配件主键ID
        /// </summary>
        private string _stypeid_;
        public string STypeID_ { set { _stypeid_ = value; } get { return _stypeid_; } }
        /// <summary>
        /// 行号
        /// </summary>
        private string _rowindex;
        /// <summary>
        /// RowIndex is a string, so sorting records by it compares text: "10" comes before "9"
        /// unless callers parse it to a number first.
        /// </summary>
        public string RowIndex { set { _rowindex = value; } get { return _rowindex; } }
        /// <summary>
        /// 2.系统类别
        /// </summary>
        private string _xiwamaxnumber;
        /// <summary>
        /// The name starts lower-case, unlike its neighbours, so anything that binds columns or
        /// keys by exact, case-sensitive name must use this spelling.
        /// </summary>
        public string xiwamaxnumber { set { _xiwamaxnumber = value; } get { return _xiwamaxnumber; } }
        /// <summary>
        /// 3.父类ID
        /// </summary>
        private string _typeid_;
        public string TypeID_ { set { _typeid_ = value; } get { return _typeid_; } }
        /// <summary>
        /// 4.分类级次
        /// </summary>
        private string _parid;
        public string ParID { set { _parid = value; } get { return _parid; } }
        /// <summary>
        /// 5.节点级次
        /// </summary>
        private string _leveal;
        public string Leveal { set { _leveal = value; } get { return _leveal; } }
        /// <summary>
        /// 6.节点路径
        /// </summary>
        private string _sonnum;
        public string Sonnum { set { _sonnum = value; } get { return _sonnum; } }
        /// <summary>
        /// 7.子节点数
        /// </summary>
        private string _soncount;
        /// <summary>
        /// The child count is text, so arithmetic needs a parse first: in C#, "3" + 1 gives "31",
        /// not 4.
        /// </summary>
        public string Soncount { set { _soncount = value; } get { return _soncount; } }
        /// <summary>
        /// 8.分类编码
        /// </summary>
        private string _usercode;
        public string UserCode { set { _usercode = value; } get { return _usercode; } }
        /// <summary>
        /// 9.配件名称
        /// </summary>
        private string _fullname;
        public string FullName { set { _fullname = value; } get { return _fullname; } }
        /// <summary>
        /// 10.系统条码
        /// </summary>
        private string _barcode;
        public string BarCode { set { _barcode = value; } get { return _barcode; } }
        /// <summary>
        /// 11.规格型号
        /// </summary>
        private string _standard;
        public string Standard { set { _standard = value; } get { return _standard; } }
        /// <summary>
        /// 12.产品类型
        /// </summary>
        private string _type;
        public string Type { set { _type = value; } get { return _type; } }
        /// <summary>
        /// 13.产地
        /// </summary>
        private string _area;
        public string Area { set { _area = value; } get { return _area; } }
        /// <summary>
        /// 14.名称拼音
        /// </summary>
        private string _namepy;
        public string NamePy { set { _namepy = value; } get { return _namepy; } }
        /// <summary>
        /// 15.标准单位
        /// </summary>
        private string _unit1;
        public string Unit1 { set { _unit1 = value; } get { return _unit1; } }
        /// <summary>
        /// 16.允许颜色
        /// </summary>
        private string _coloridlist;
        /// <summary>
        /// Each allowed-list is one string; no separator is defined or split here, so how the IDs
        /// are joined is left to whoever writes and reads it.
        /// </summary>
        public string ColorIdList { set { _coloridlist = value; } get { return _coloridlist; } }
        /// <summary>
        /// 17.允许尺码
        /// </summary>
        private string _sizeidlist;
        public string SizeIdList { set { _sizeidlist = value; } get { return _sizeidlist; } }
        /// <summary>
        /// 18.保质期
        /// </summary>
        private string _uselifeday;
        /// <summary>
        /// The shelf life is also text, so an empty or non-numeric value is stored as given and
        /// only fails when a caller tries to parse it.
        /// </summary>
        public string UseLifeDay { set { _uselifeday = value; } get { return _uselifeday; } }
        /// <summary>
        /// 19.许可证号
        /// </summary>
        private string _permitno;
        public string PerMitNo { set { _permitno = value; } get { return _permitno; } }
        /// <summary>
        /// 22.备注
        /// </summary>
        private string _comment;
        public string Comment { set { _comment = value; } get { return _comment; } }
    }
}
