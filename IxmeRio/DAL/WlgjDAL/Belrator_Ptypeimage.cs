/*
 * Stores and reads product pictures in Belrator_PtypeImage, one row per product and NubCount. Rows
 * are found either by product id or by product code; ByUsercode turns a code into ids through
 * PType. Every statement binds the same four parameters from Parameters and leaves the unused ones
 * null. The update methods change only rows that already exist, so a missing number needs the
 * matching Add method.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;

namespace WlgjDAL
{
    /// <summary>
    /// 数据访问类:Belrator_PtypeImage, a product's images numbered by NubCount (1 the main one);
    /// the install job gives every product an image 1 without a picture.
    /// </summary>
    public class Belrator_Ptypeimage
    {
        private const string ByUsercode = "PtypeID_ in (select PTypeID_ from PType where UserCode=@UserCode)";

        public Belrator_Ptypeimage()
        { }

        private static SqlParameter[] Parameters(string UserCode, string PtypeID_, string NubCount, byte[] imageBytes)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@UserCode", SqlDbType.NVarChar,50),
                    new SqlParameter("@PtypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@NubCount", SqlDbType.NVarChar,20),
                    new SqlParameter("@Image", SqlDbType.Image)};
            parameters[0].Value = UserCode;
            parameters[1].Value = PtypeID_;
            parameters[2].Value = NubCount;
            parameters[3].Value = imageBytes;
            return parameters;
        }

        /// <summary>
        /// Read-only queries pass no image.
        /// </summary>
        private static DataTable Table(string sql, string UserCode, string PtypeID_, string NubCount)
        {
            return util.GetResultBySql(sql, Parameters(UserCode, PtypeID_, NubCount, null)).Tables[0];
        }

        /// <summary>
        /// 商品的图片, in number order
        /// </summary>
        public DataTable GetPtypeImg(string PTYPEID)
        {
            // Rows without an Image, such as the placeholder from InsertPtypeImg, are left out.
            return Table("select Num,PtypeID_,NubCount,Image from Belrator_PtypeImage where PtypeID_=@PtypeID_ and Image is not null order by NubCount", null, PTYPEID, null);
        }

        /// <summary>
        /// 编号对应的商品id, "" when there is none
        /// </summary>
        public string PtypeidByUsercode(string editionname, string usercode)
        {
            DataTable dt = Table("select PTypeID_ from PType where UserCode=@UserCode", usercode, null, null);
            // Takes the first row when several products share the code.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 编号对应的商品有图片记录
        /// </summary>
        public bool PtypeIf(string editionname, string usercode)
        {
            return Table("select Num from Belrator_PtypeImage where " + ByUsercode, usercode, null, null).Rows.Count > 0;
        }

        /// <summary>
        /// Same check as IfExists, but by product code instead of id.
        /// </summary>
        public bool PtypeIfExists(string editionname, string usercode, string NubCount)
        {
            return Table("select Num from Belrator_PtypeImage where NubCount=@NubCount and " + ByUsercode, usercode, null, NubCount).Rows.Count > 0;
        }

        public bool IfExists(string ptypeid, string NubCount)
        {
            return Table("select Num from Belrator_PtypeImage where PtypeID_=@PtypeID_ and NubCount=@NubCount", null, ptypeid, NubCount).Rows.Count > 0;
        }

        public int UpdatePtypeImagel(string editionname, string Usercode, string nub, byte[] imageBytes)
        {
            // Matches by product code and sets xiwamaxtime to the server clock.
            return util.FastSql("update Belrator_PtypeImage set Image=@Image,xiwamaxtime=getdate() where NubCount=@NubCount and " + ByUsercode,
                Parameters(Usercode, null, nub, imageBytes));
        }

        public int AddPtypeImagel(string editionname, string Usercode, string nub, byte[] imageBytes)
        {
            // The insert selects from PType, so an unknown code inserts no row.
            return util.FastSql("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) select PTypeID_,@NubCount,@Image from PType where UserCode=@UserCode",
                Parameters(Usercode, null, nub, imageBytes));
        }

        public int UpdateSeal(string ptypeid, string nub, byte[] imageBytes)
        {
            // Same as UpdatePtypeImagel, but matched by product id.
            return util.FastSql("update Belrator_PtypeImage set Image=@Image,xiwamaxtime=getdate() where PtypeID_=@PtypeID_ and NubCount=@NubCount",
                Parameters(null, ptypeid, nub, imageBytes));
        }

        public int AddSeal(string ptypeid, string nub, byte[] imageBytes)
        {
            return util.FastSql("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) values (@PtypeID_,@NubCount,@Image)",
                Parameters(null, ptypeid, nub, imageBytes));
        }

        /// <summary>
        /// 图片nubcount改为第nub张
        /// </summary>
        public int UpdateSealnub(string ptypeid, string nubcount, string nub)
        {
            // Nothing here checks that nub is free, so an image already numbered nub keeps that
            // number as well.
            SqlParameter[] parameters = {
                    new SqlParameter("@PtypeID_", SqlDbType.NVarChar,50),
                    new SqlParameter("@NubCount", SqlDbType.NVarChar,20),
                    new SqlParameter("@nub", SqlDbType.NVarChar,20)};
            parameters[0].Value = ptypeid;
            parameters[1].Value = nubcount;
            parameters[2].Value = nub;
            return util.FastSql("update Belrator_PtypeImage set NubCount=@nub,xiwamaxtime=getdate() where PtypeID_=@PtypeID_ and NubCount=@NubCount", parameters);
        }

        public int Delte(string ptypeid, string image)
        {
            // The image argument is the NubCount to remove.
            return util.FastSql("delete from Belrator_PtypeImage where PtypeID_=@PtypeID_ and NubCount=@NubCount", Parameters(null, ptypeid, image, null));
        }

        /// <summary>
        /// 商品没有图片记录时建立第1张
        /// </summary>
        public bool InsertPtypeImg(string Editionname, string typeid)
        {
            // The not-exists guard inserts only when the product has no rows at all, so repeated
            // calls add nothing. The result is true whatever FastSql did.
            util.FastSql("insert into Belrator_PtypeImage(PtypeID_,NubCount) select @PtypeID_,1 where not exists (select * from Belrator_PtypeImage where PtypeID_=@PtypeID_)",
                Parameters(null, typeid, null, null));
            return true;
        }

        /// <summary>
        /// 商品和它的图片, one row with a null Image when it has none
        /// </summary>
        public DataTable getptypedata(string Editionname, string typeid)
        {
            // The left join still returns the product when it has no images, as one row with a
            // null NubCount and Image.
            return Table("select p.PTypeID_,p.UserCode,p.FullName,i.NubCount,i.Image from PType p left join Belrator_PtypeImage i on i.PtypeID_=p.PTypeID_ where p.PTypeID_=@PtypeID_ order by i.NubCount",
                null, typeid, null);
        }

        /// <summary>
        /// parid的下级和它们的第1张图片
        /// </summary>
        public DataTable getreturndata(string Editionname, string parid)
        {
            // Only image 1 is joined, so each child appears once with a null Image when it has
            // none. Deleted children are skipped.
            return Table("select p.PTypeID_,p.ParID_,p.UserCode,p.FullName,p.Sonnum,i.Image from PType p left join Belrator_PtypeImage i on i.PtypeID_=p.PTypeID_ and i.NubCount=1 where p.ParID_=@PtypeID_ and isnull(p.Deleted,0)=0 order by p.PTypeID_",
                null, parid, null);
        }
    }
}
