/*
 * Keeps the customer types in Belrator_CustomerSetType, each with an optional image, and assigns a
 * type to a customer by writing BType.CusTypeId. Reads and string parameters go through
 * Belrator_Customer's Query and Parameter, and writes go through util.FastSql. The Add and Update
 * methods return FastSql's result as is, while the others compare it with zero.
 */
using System.Data;
using System.Data.SqlClient;
using KCUtil;
using Customer = WlgjDAL.Belrator_Customer;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_CustomerSetType, the customer types with their image; a customer's
    /// type is BType.CusTypeId
    /// </summary>
    public class Belrator_CustomerSetType
    {
        public Belrator_CustomerSetType()
        { }

        /// <summary>
        /// The bytes go in as an Image parameter, which only AddSeal and UpdateSeal use. AddnoSeal
        /// inserts without naming the Image column, and UpdateSeal2 leaves it as it was.
        /// </summary>
        private static SqlParameter Image(byte[] imageBytes)
        {
            SqlParameter parameter = new SqlParameter("@Image", SqlDbType.Image);
            parameter.Value = imageBytes;
            return parameter;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public DataTable GetData()
        {
            return Customer.Query("select TypeId_,FullName,Comment,Image from Belrator_CustomerSetType order by TypeId_");
        }

        /// <summary>
        /// 删除客户的类型
        /// </summary>
        public bool deldata(string btypeid)
        {
            // Removing a customer's type is the same update as updatedata, with null passed as the
            // new type id.
            return updatedata(btypeid, null);
        }

        /// <summary>
        /// 修改客户的类型
        /// </summary>
        public bool updatedata(string btypeid, string typeid)
        {
            // Changes only the BType row of btypeid; false when FastSql reports zero, as for an
            // unknown id.
            return util.FastSql("update BType set CusTypeId=@CusTypeId where BTypeID_=@BTypeID_", Customer.Parameter("@CusTypeId", typeid), Customer.Parameter("@BTypeID_", btypeid)) > 0;
        }

        public int AddSeal(string TypeId_, string fullname, byte[] imageBytes, string comment)
        {
            return util.FastSql("insert into Belrator_CustomerSetType(TypeId_,FullName,Comment,Image) values (@TypeId_,@FullName,@Comment,@Image)",
                Customer.Parameter("@TypeId_", TypeId_), Customer.Parameter("@FullName", fullname), Customer.Parameter("@Comment", comment), Image(imageBytes));
        }

        public int AddnoSeal(string TypeId_, string fullname, string comment)
        {
            return util.FastSql("insert into Belrator_CustomerSetType(TypeId_,FullName,Comment) values (@TypeId_,@FullName,@Comment)",
                Customer.Parameter("@TypeId_", TypeId_), Customer.Parameter("@FullName", fullname), Customer.Parameter("@Comment", comment));
        }

        public int UpdateSeal(string fullname, string comment, string TypeId_, byte[] imageBytes)
        {
            return util.FastSql("update Belrator_CustomerSetType set FullName=@FullName,Comment=@Comment,Image=@Image where TypeId_=@TypeId_",
                Customer.Parameter("@FullName", fullname), Customer.Parameter("@Comment", comment), Customer.Parameter("@TypeId_", TypeId_), Image(imageBytes));
        }

        public int UpdateSeal2(string fullname, string comment, string TypeId_)
        {
            return util.FastSql("update Belrator_CustomerSetType set FullName=@FullName,Comment=@Comment where TypeId_=@TypeId_",
                Customer.Parameter("@FullName", fullname), Customer.Parameter("@Comment", comment), Customer.Parameter("@TypeId_", TypeId_));
        }

        public DataTable GetoneData(string id)
        {
            return Customer.Query("select TypeId_,FullName,Comment,Image from Belrator_CustomerSetType where TypeId_=@TypeId_", Customer.Parameter("@TypeId_", id));
        }

        /// <summary>
        /// 类型名称已使用
        /// </summary>
        public bool Ifexists(string name)
        {
            // Compares FullName exactly, across every type, including one that is being edited.
            return Customer.Query("select TypeId_ from Belrator_CustomerSetType where FullName=@FullName", Customer.Parameter("@FullName", name)).Rows.Count > 0;
        }

        /// <summary>
        /// 删除类型
        /// </summary>
        public bool DelData(string TypeId_)
        {
            // Deletes only the type row; BType rows that still carry this TypeId_ in CusTypeId are
            // not changed.
            return util.FastSql("delete from Belrator_CustomerSetType where TypeId_=@TypeId_", Customer.Parameter("@TypeId_", TypeId_)) > 0;
        }
    }
}
