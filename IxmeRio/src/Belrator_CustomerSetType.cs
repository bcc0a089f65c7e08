/*
 * Business-layer wrapper that passes every call, unchanged, to one
 * RenrevexDAL.Belrator_CustomerSetType instance built in the constructor, and returns the DAL's
 * result as is. No method here validates, caches or transforms anything, so what happens on a
 * null, empty or unknown id is decided entirely by the data-access class. AddSeal and UpdateSeal
 * carry image bytes, while AddnoSeal and UpdateSeal2 take the same text fields without an image
 * argument.
 */
namespace IxmeRio
{
using System.Data;

    /// <summary>
    /// Belrator_CustomerSetType
    /// </summary>
    public class Belrator_CustomerSetType
    {
        /// <summary>
        /// Created once per instance and never reassigned; every method of this object shares it.
        /// </summary>
        private readonly RenrevexDAL.Belrator_CustomerSetType dal;
        
        public Belrator_CustomerSetType()
        {
	        dal=new RenrevexDAL.Belrator_CustomerSetType();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public DataTable GetData()
        {
            return dal.GetData();
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public bool deldata(string btypeid)
        {
            return dal.deldata(btypeid);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="btypeid">btypeid</param>
        /// <param name="typeid">typeid</param>
        public bool updatedata(string btypeid, string typeid)
        {
            return dal.updatedata(btypeid, typeid);
        }
        /// <summary>
        /// Returns the DAL's int result unchanged. TypeId_ comes first here, but UpdateSeal takes
        /// it third, so check the argument order when switching between the two.
        /// </summary>
        public int AddSeal(string TypeId_,string fullname,byte[] imageBytes,string comment)
        { 
            return dal.AddSeal( TypeId_,  fullname,  imageBytes,  comment);
        }
        public int AddnoSeal(string TypeId_, string fullname,  string comment)
        {
            return dal.AddnoSeal(TypeId_, fullname,comment);
        }
        /// <summary>
        /// Replaces name, comment and image for the given TypeId_ in one call.
        /// </summary>
        public int UpdateSeal(string fullname, string comment, string TypeId_,byte[] imageBytes)
        { 
            // Arguments go to the DAL in the same order they arrive (fullname, comment, TypeId_,
            // imageBytes). Because three of them are strings, a swapped pair compiles without
            // error.
            return dal.UpdateSeal(fullname,comment, TypeId_,imageBytes);
        }
        /// <summary>
        /// Same text arguments and order as UpdateSeal, but without imageBytes, and it calls a
        /// separate DAL method.
        /// </summary>
        public int UpdateSeal2(string fullname, string comment, string TypeId_)
        {
            return dal.UpdateSeal2(fullname, comment, TypeId_);
        }

        public DataTable GetoneData(string id)
        { 
            return dal.GetoneData(id);
        }
        /// <summary>
        /// Returns the DAL's bool for a name string. Any matching rule, such as exact or
        /// case-insensitive, lives in the DAL.
        /// </summary>
        public bool Ifexists(string name)
        {
            return dal.Ifexists(name);
        }
        /// <summary>
        /// Differs from deldata only in letter case. It calls dal.DelData, not dal.deldata, so pick
        /// by exact name when changing callers.
        /// </summary>
        public bool DelData(string TypeId_)
        {
            return dal.DelData(TypeId_);
        }
    }
}
