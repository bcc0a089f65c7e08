/*
 * Reads field-visit photos: photo bills from UploadImage and their images from UploadImage_list,
 * filtered by date, customer, employee or photo type. Every public query adds a condition to one
 * of two shared select texts, then passes it to Query, which binds each value as a 50-character
 * NVarChar parameter. The detail methods go through Detail, which adds the image photo-type
 * filter. Employee and type names are joined from EType and Belrator_ImageType. Results are sorted
 * newest bill first.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_Image, the field photos: a photo bill (UploadImage) per customer visit
    /// with its images (UploadImage_list). An empty filter value means every value; a detail
    /// query takes choosetype as the photo type of the images, empty for all.
    /// </summary>
    public class Belrator_Image
    {
        public Belrator_Image()
        { }

        /// <summary>
        /// 有照片用这个类型 (@typeid)
        /// </summary>
        internal const string InUse = "(exists (select * from UploadImage where ImageTypeid=@typeid) or exists (select * from UploadImage_list where ImageTypeid=@typeid))";

        /// <summary>
        /// Bill select: it ends in "where ", so each caller appends a condition and then
        /// PhotoOrder. The left joins keep bills whose employee or type row is missing, and those
        /// bills get null names.
        /// </summary>
        private const string Photos = "select i.Num,i.BillID,i.BillDate,i.BtypeID,i.BtypeName,i.ETypeID,e.FullName as EFullName,i.ImageTypeid,t.Name as TypeName,i.Address,i.GPS,i.Comment from UploadImage i left join EType e on e.ETypeID_=i.ETypeID left join Belrator_ImageType t on t.TypeID=i.ImageTypeid where ";
        /// <summary>
        /// Newest bill date first; Num orders bills that share a date.
        /// </summary>
        private const string PhotoOrder = " order by i.BillDate desc,i.Num desc";
        /// <summary>
        /// Image select: the inner join drops images with no bill. It also brings the bill's date,
        /// customer and employee, so conditions on "i." can filter images.
        /// </summary>
        private const string Images = "select l.Num,l.BillID,l.Detailrowid,l.Times,l.ImageTypeid,t.Name as TypeName,l.ImgIn,l.Comment,i.BillDate,i.BtypeID,i.BtypeName,i.ETypeID from UploadImage_list l join UploadImage i on i.BillID=l.BillID left join Belrator_ImageType t on t.TypeID=l.ImageTypeid where ";
        private const string ImageOrder = " order by i.BillDate desc,l.BillID,l.Num";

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

        private static DataTable Detail(string condition, string id, string choosetype)
        {
            return Query(Images + condition + " and (@choosetype='' or l.ImageTypeid=@choosetype)" + ImageOrder, "@id", id, "@choosetype", choosetype);
        }

        #region 自定义获取List数据
        /// <summary>
        /// 照片类型
        /// </summary>
        public DataTable GetImageType()
        {
            // Lists every type, not only the types used on bills (compare GetAllType).
            return new Belrator_Imagetype().GetList();
        }

        /// <summary>
        /// 照片单的图片
        /// </summary>
        public DataTable GetAllImage(string billid, string ImageTypeID)
        {
            return Detail("l.BillID=@id", billid, ImageTypeID);
        }

        /// <summary>
        /// 是否有照片用这个类型
        /// </summary>
        public bool Ifexist(string typeid)
        {
            // A select with no FROM returns one row when the condition holds and none otherwise.
            return Query("select 1 where " + InUse, "@typeid", typeid).Rows.Count > 0;
        }

        /// <summary>
        /// 两天之间(含)的照片单, by type, employee and customer
        /// </summary>
        public DataTable GetList(string editionname, string bdate, string edate, string imagetype, string etypeid, string btypeid)
        {
            // datediff by day ignores time of day, so both ends are inclusive. A bill late on
            // edate's day still gives 0 and matches. Each empty filter is skipped through its =''
            // test.
            return Query(Photos + "datediff(day,@bdate,i.BillDate)>=0 and datediff(day,i.BillDate,@edate)>=0 and (@imagetype='' or i.ImageTypeid=@imagetype) and (@etypeid='' or i.ETypeID=@etypeid) and (@btypeid='' or i.BtypeID=@btypeid)" + PhotoOrder,
                "@bdate", bdate, "@edate", edate, "@imagetype", imagetype, "@etypeid", etypeid, "@btypeid", btypeid);
        }

        /// <summary>
        /// 客户这一天的全部图片
        /// </summary>
        public DataTable GetALLList(string editionname, string bdate, string btypeid)
        {
            // Every image on bills from the same calendar day as bdate. An empty btypeid covers
            // all customers.
            return Query(Images + "datediff(day,i.BillDate,@bdate)=0 and (@btypeid='' or i.BtypeID=@btypeid)" + ImageOrder, "@bdate", bdate, "@btypeid", btypeid);
        }

        /// <summary>
        /// 客户分类下各客户的照片单
        /// </summary>
        public DataTable GetDataByCus(string eid)
        {
            // Only customers directly under eid, one level of the BType tree.
            return Query(Photos + "i.BtypeID in (select BTypeID_ from BType where ParID_=@eid)" + PhotoOrder, "@eid", eid);
        }

        public DataTable GetDataByCusDETAIL(string BTYPEID, string choosetype)
        {
            return Detail("i.BtypeID=@id", BTYPEID, choosetype);
        }

        /// <summary>
        /// 客户树的一层
        /// </summary>
        public DataTable GetAllCus(string parid)
        {
            // isnull treats a null Deleted as not deleted.
            return Query("select BTypeID_,ParID_,UserCode,FullName,Sonnum from BType where ParID_=@parid and isnull(Deleted,0)=0 order by UserCode", "@parid", parid);
        }

        /// <summary>
        /// 有照片的职员
        /// </summary>
        public DataTable GetAllEmp()
        {
            // Only employees with at least one bill; distinct folds their many bills into one row.
            return Query("select distinct e.ETypeID_,e.UserCode,e.FullName from EType e join UploadImage i on i.ETypeID=e.ETypeID_ order by e.UserCode");
        }

        /// <summary>
        /// 有照片的类型
        /// </summary>
        public DataTable GetAllType()
        {
            // Only types set on a bill header; a type used just on images does not appear.
            return Query("select distinct t.TypeID,t.UserCode,t.Name from Belrator_ImageType t join UploadImage i on i.ImageTypeid=t.TypeID order by t.UserCode");
        }

        public DataTable GetDataByEmpDetail(string ETYPEID, string choosetype)
        {
            return Detail("i.ETypeID=@id", ETYPEID, choosetype);
        }

        public DataTable GetDataByTypeDetail(string TYPEID, string choosetype)
        {
            return Detail("i.ImageTypeid=@id", TYPEID, choosetype);
        }

        public DataTable GetDataByDateDetail(string TYPEID, string choosetype)
        {
            // TYPEID is compared as a date here: all images from bills on that day.
            return Detail("datediff(day,i.BillDate,@id)=0", TYPEID, choosetype);
        }

        /// <summary>
        /// 一个客户的照片单
        /// </summary>
        public DataTable GetaDataByCus(string eid)
        {
            return Query(Photos + "i.BtypeID=@eid" + PhotoOrder, "@eid", eid);
        }

        /// <summary>
        /// 一个职员的照片单
        /// </summary>
        public DataTable GetaDataByEmp(string eid)
        {
            return Query(Photos + "i.ETypeID=@eid" + PhotoOrder, "@eid", eid);
        }

        /// <summary>
        /// 一个类型的照片单
        /// </summary>
        public DataTable GetaDataByType(string eid)
        {
            return Query(Photos + "i.ImageTypeid=@eid" + PhotoOrder, "@eid", eid);
        }

        /// <summary>
        /// 这一天的照片单
        /// </summary>
        public DataTable GetaDataByDate(string date)
        {
            return Query(Photos + "datediff(day,i.BillDate,@date)=0" + PhotoOrder, "@date", date);
        }
        #endregion
    }
}
