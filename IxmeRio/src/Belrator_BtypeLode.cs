/*
 * Forwards each public call on Belrator_BtypeLode unchanged to the same-named method of one
 * RenrevexDAL.Belrator_BtypeLode instance and hands back its result, adding no checks, caching or
 * exception handling of its own. That instance is created when the wrapper is constructed, held in
 * a readonly field and shared by every method, so all calls on one wrapper go through the same
 * data-access object. Nothing here keeps state between calls or requires calls in any order; any
 * such rule lives in the data layer.
 */
using System;
using System.Data;
using Maticsoft.DBUtility;
namespace IxmeRio
{
    /// <summary>
	/// Belrator_BtypeLode
	/// </summary>
	public class Belrator_BtypeLode
	{
		/// <summary>
		/// Created once per wrapper and readonly, so it cannot be swapped after construction, which
		/// keeps every method below on the same data-access object.
		/// </summary>
		private readonly RenrevexDAL.Belrator_BtypeLode dal=new RenrevexDAL.Belrator_BtypeLode();
		public Belrator_BtypeLode()
		{}
        public bool GetifCusTypeid(string id)
		{
			return dal.GetifCusTypeid(id);
		}
        public DataTable GetArea(string editionname)
		{
			return dal.GetArea(editionname);
		}
        public DataTable GetCusType()
		{
			return dal.GetCusType();
		}
        public bool ifexist(string usercode)
		{
			return dal.ifexist(usercode);
		}
        public DataTable GetInsertData(string editionname)
        {
            return dal.GetInsertData(editionname);
        }
        public bool GetifCusByTypeid(string id,string lodeid)
		{
            return dal.GetifCusByTypeid(id, lodeid);
		}
        public DataTable GetAllCusByParid(string parid)
		{
			return dal.GetAllCusByParid(parid);
		}
        /// <summary>
        /// The same DataTable object that the caller passes reaches the data layer, and the
        /// returned string comes back exactly as the data layer produced it.
        /// </summary>
        public string InsertStrsql(string type, DataTable dt)
        {
            return dal.InsertStrsql(type, dt);
        }
        public DataTable GetAllLode()
        {
            return dal.GetAllLode();
        }
        /// <summary>
        /// Overloads GetifCus: this form takes an id and yields a bool, while the parameterless
        /// GetifCus further down returns a DataTable instead.
        /// </summary>
        public bool GetifCus(string id)
		{
			return dal.GetifCus(id);
		}
        /// <summary>
        /// BtypeId is an int here, while most other keys in this class are strings, so callers must
        /// convert accordingly.
        /// </summary>
        public bool UpBtypeLode(int BtypeId)
        {
            return dal.UpBtypeLode(BtypeId);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="lode"></param>
        /// <returns></returns>
        public DataTable Getlodecus(string editionname,string lode)
        {
            return dal.Getlodecus(editionname,lode);
        }
        /// <summary>
        /// 获得所有数据
        /// </summary>
        public DataTable GetTable()
        {
            return dal.GetTable();
        }
        public DataTable GetTableBy(string loginid)
        {
            return dal.GetTableBy(loginid);
        }
        public DataTable GetTableByid(string id)
        {
            return dal.GetTableByid(id);
        }
        public bool UpdateLode(string cusid, string lodeid, string num)
        {
            return dal.UpdateLode(cusid, lodeid, num);
        }
        public DataTable Getdata(string loginid)
        {
            return dal.Getdata(loginid);
        }
        /// <summary>
        /// 获得所有数据
        /// </summary>
        public DataTable GetALLlODE()
        {
            return dal.GetALLlODE();
        }
        /// <summary>
        /// 购物车往来账户验证
        /// </summary>
        /// <param name="lodeid"></param>
        /// <param name="bid"></param>
        /// <param name="eid"></param>
        /// <returns></returns>
        public DataTable GetBLodeTable(string lodeid, string bid, string eid, string EditionType)
        {
            return dal.GetBLodeTable(lodeid, bid, eid, EditionType);
        }
        public DataTable GetifCusByidd(string cusid, string lodeid)
        {
            return dal.GetifCusByidd(cusid, lodeid);
        }
        public DataTable GetifCus()
        {
            return dal.GetifCus();
        }
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(Int32 Num)
		{
			return dal.Exists(Num);
		}
        public bool GetCusLodeid(string oldlodeid, string newlodeid, string newetypeid)
		{
			return dal.GetCusLodeid(oldlodeid,newlodeid,newetypeid);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.Belrator_BtypeLode model)
		{
			// Returns the int given by the data layer's Add unchanged; no meaning is attached to
			// it here.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Belrator_BtypeLode model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Num)
		{
			
			return dal.Delete(Num);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataTable GetCustomer(string ParId, string EditionType)
		{
            return dal.GetCustomer(ParId, EditionType);
		}

        /// <summary>
        /// Returns nothing, so callers get no success signal; any failure shows up only as an
        /// exception thrown by the data layer, which this method does not catch.
        /// </summary>
        public void UpdateCustomer(string EditionType)
		{
            dal.UpdateCustomer(EditionType);
		}

		#endregion  BasicMethod
	}
}
