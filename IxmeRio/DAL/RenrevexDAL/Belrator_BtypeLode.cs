/*
 * Reads and writes routes in Belrator_BtypeLode and the links of customers to routes in
 * Belrator_BtypeCusLode, and rebuilds the Customer table from BType with coordinates from
 * Belrator_Latitude. Reads with literal SQL go through the private Query, P and Any helpers, which
 * hand the SQL and parameters to Belrator_Customer. Writes call util.FastSql or
 * util.GetResultBySql directly, and most of them turn the result into a bool by comparing it with
 * zero. Area and customer-tree lookups are passed on to a new Belrator_Customer instance.
 * UpdateCustomer chains GetInsertData into InsertStrsql and runs the text it gets back as one
 * batch.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using KCUtil;
using Customer = WlgjDAL.Belrator_Customer;

namespace RenrevexDAL
{
    /// <summary>
    /// 数据访问类:Belrator_BtypeLode, the routes (线路) and the customers on them
    /// (Belrator_BtypeCusLode), and the copy of the customers into Customer for the phone.
    /// </summary>
    public class Belrator_BtypeLode
    {
        public Belrator_BtypeLode()
        { }

        /// <summary>
        /// Reads with literal SQL in this class pass through here to Belrator_Customer.Query; Add
        /// reads through util.GetResultBySql instead.
        /// </summary>
        private static DataTable Query(string sql, params SqlParameter[] parameters)
        {
            return Customer.Query(sql, parameters);
        }

        /// <summary>
        /// Builds parameters from string values only, so Exists turns its int into a string before
        /// calling it.
        /// </summary>
        private static SqlParameter P(string name, string value)
        {
            return Customer.Parameter(name, value);
        }

        /// <summary>
        /// True when the query yields at least one row; the selected column itself is never looked
        /// at.
        /// </summary>
        private static bool Any(string sql, params SqlParameter[] parameters)
        {
            return Query(sql, parameters).Rows.Count > 0;
        }

        /// <summary>
        /// 有该类型的客户
        /// </summary>
        public bool GetifCusTypeid(string id)
        {
            // Tells whether any BType row carries this CusTypeId.
            return Any("select BTypeID_ from BType where CusTypeId=@id", P("@id", id));
        }

        public DataTable GetArea(string editionname)
        {
            return new Customer().GetAreaSelect(editionname, "");
        }

        /// <summary>
        /// 客户类型
        /// </summary>
        public DataTable GetCusType()
        {
            return Query("select TypeId_,FullName,Comment from Belrator_CustomerSetType order by TypeId_");
        }

        /// <summary>
        /// 线路编号已存在
        /// </summary>
        public bool ifexist(string usercode)
        {
            // Matches on UserCode, the route code, not on the Num key.
            return Any("select Num from Belrator_BtypeLode where UserCode=@UserCode", P("@UserCode", usercode));
        }

        /// <summary>
        /// 要导入的客户 (with their coordinates)
        /// </summary>
        public DataTable GetInsertData(string editionname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.UserCode as BTypeCode,b.FullName as BTypeName,b.Person,b.Tel,b.Address,g.Longitude,g.Latitude ");
            // The left join keeps customers without a Belrator_Latitude row, with null Longitude
            // and Latitude. Only rows with Sonnum 0 and Deleted null or 0 are taken, ordered by
            // code. The aliases are the column names that InsertStrsql reads.
            strSql.Append("from BType b left join Belrator_Latitude g on g.Btypeid=b.BTypeID_ where b.Sonnum=0 and isnull(b.Deleted,0)=0 order by b.UserCode");
            return Query(strSql.ToString());
        }

        /// <summary>
        /// 线路上有该类型的客户
        /// </summary>
        public bool GetifCusByTypeid(string id, string lodeid)
        {
            // The inner join to BType means a link whose customer is missing from BType is not
            // counted.
            return Any("select c.Num from Belrator_BtypeCusLode c inner join BType b on c.Btypeid=b.BTypeID_ where b.CusTypeId=@id and c.Lodeid=@Lodeid",
                P("@id", id), P("@Lodeid", lodeid));
        }

        /// <summary>
        /// 下级各层的全部客户
        /// </summary>
        public DataTable GetAllCusByParid(string parid)
        {
            return new Customer().GetdiCustomerBYsONYM("", parid);
        }

        private static string Text(object value)
        {
            // Turns a cell into a T-SQL literal. DBNull becomes null; anything else becomes text
            // in N'...' with each quote doubled, so A'B becomes N'A''B'. Numbers such as Longitude
            // are written as quoted text too.
            return value == DBNull.Value ? "null" : "N'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// 导入客户的SQL: each row of GetInsertData replaces the Customer row of its code
        /// </summary>
        public string InsertStrsql(string type, DataTable dt)
        {
            // This one list gives both the insert column names and, in the same order, the row
            // values to read, so every name must exist in the GetInsertData result and in
            // Customer.
            string[] columns = { "BTypeCode", "BTypeName", "Person", "Tel", "Address", "Longitude", "Latitude" };
            StringBuilder strSql = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                // Each code is deleted before its insert, so running the batch again replaces rows
                // instead of duplicating them, and a code that appears twice in dt ends with the
                // later row. A null BTypeCode gives BTypeCode=null, which matches no row.
                strSql.Append("delete from Customer where BTypeCode=" + Text(row["BTypeCode"]) + "\r\n");
                strSql.Append("insert into Customer(" + string.Join(",", columns) + ") values (" + string.Join(",", columns.Select(c => Text(row[c]))) + ")\r\n");
            }
            // An empty table gives an empty string, which UpdateCustomer treats as nothing to run.
            return strSql.ToString();
        }

        /// <summary>
        /// 线路及其职员
        /// </summary>
        public DataTable GetAllLode()
        {
            // The left join keeps routes whose ETypeId has no EType row, with a null ETypeName.
            return Query("select a.Num,a.UserCode,a.FullName,a.ETypeId,e.FullName as ETypeName,a.Date,a.Comment from Belrator_BtypeLode a left join EType e on e.ETypeID_=a.ETypeId order by a.UserCode");
        }

        /// <summary>
        /// 客户在线路上
        /// </summary>
        public bool GetifCus(string id)
        {
            return Any("select Num from Belrator_BtypeCusLode where Btypeid=@id", P("@id", id));
        }

        /// <summary>
        /// 清空线路上的客户
        /// </summary>
        public bool UpBtypeLode(int BtypeId)
        {
            // The argument is bound as Lodeid, so every customer link of that route is removed;
            // false when FastSql reports zero, as for a route with no customers.
            SqlParameter[] parameters = {
                    new SqlParameter("@Lodeid", SqlDbType.Int)};
            parameters[0].Value = BtypeId;
            return util.FastSql("delete from Belrator_BtypeCusLode where Lodeid=@Lodeid", parameters) > 0;
        }

        public DataTable Getlodecus(string editionname, string lode)
        {
            return new Customer().GetCustomersd(editionname, lode);
        }

        public DataTable GetTable()
        {
            return Query("select Num,UserCode,FullName,Comment,ETypeId,Date,xiwamaxtime from Belrator_BtypeLode order by Num");
        }

        /// <summary>
        /// 职员的线路
        /// </summary>
        public DataTable GetTableBy(string loginid)
        {
            return Query("select Num,UserCode,FullName,Comment,ETypeId,Date from Belrator_BtypeLode where ETypeId=@ETypeId order by Num", P("@ETypeId", loginid));
        }

        public DataTable GetTableByid(string id)
        {
            return Query("select Num,UserCode,FullName,Comment,ETypeId,Date from Belrator_BtypeLode where Num=@Num", P("@Num", id));
        }

        /// <summary>
        /// 客户上线路 (num "1") 或下线路 (num "0")
        /// </summary>
        public bool UpdateLode(string cusid, string lodeid, string num)
        {
            // num "0" deletes the link. Any other value inserts the link only when the pair is not
            // already there, so a repeated call inserts nothing and returns false.
            string sql = num == "0" ? "delete from Belrator_BtypeCusLode where Btypeid=@Btypeid and Lodeid=@Lodeid"
                : "insert into Belrator_BtypeCusLode(Btypeid,Lodeid) select @Btypeid,@Lodeid where not exists (select * from Belrator_BtypeCusLode where Btypeid=@Btypeid and Lodeid=@Lodeid)";
            return util.FastSql(sql, P("@Btypeid", cusid), P("@Lodeid", lodeid)) > 0;
        }

        /// <summary>
        /// 职员各线路上的客户
        /// </summary>
        public DataTable Getdata(string loginid)
        {
            // The text of Belrator_Customer.Columns is pasted into this select list, so it must
            // resolve against the aliases used here. The inner joins leave out routes with no
            // customers. Rows are ordered by route, then by link.
            return Query("select l.Num as Lodeid,l.FullName as LodeName," + Customer.Columns + " from Belrator_BtypeLode l inner join Belrator_BtypeCusLode c on c.Lodeid=l.Num inner join BType b on b.BTypeID_=c.Btypeid where l.ETypeId=@ETypeId order by l.Num,c.Num",
                P("@ETypeId", loginid));
        }

        /// <summary>
        /// 线路及其客户数
        /// </summary>
        public DataTable GetALLlODE()
        {
            // count(c.Num) over a left join gives 0 for a route with no customers, where count(*)
            // would give 1.
            return Query("select a.Num,a.UserCode,a.FullName,a.ETypeId,count(c.Num) as CusCount from Belrator_BtypeLode a left join Belrator_BtypeCusLode c on c.Lodeid=a.Num group by a.Num,a.UserCode,a.FullName,a.ETypeId order by a.Num");
        }

        /// <summary>
        /// 购物车往来账户验证: the customer on the employee's route
        /// </summary>
        public DataTable GetBLodeTable(string lodeid, string bid, string eid, string EditionType)
        {
            // A row comes back only when the link exists and the route belongs to eid, so an empty
            // table means the check failed.
            return Query("select c.Num,c.Btypeid,c.Lodeid,l.ETypeId from Belrator_BtypeCusLode c inner join Belrator_BtypeLode l on c.Lodeid=l.Num where c.Lodeid=@Lodeid and c.Btypeid=@Btypeid and l.ETypeId=@ETypeId",
                P("@Lodeid", lodeid), P("@Btypeid", bid), P("@ETypeId", eid));
        }

        public DataTable GetifCusByidd(string cusid, string lodeid)
        {
            return Query("select Num,Btypeid,Lodeid from Belrator_BtypeCusLode where Btypeid=@Btypeid and Lodeid=@Lodeid", P("@Btypeid", cusid), P("@Lodeid", lodeid));
        }

        /// <summary>
        /// 线路上的全部客户
        /// </summary>
        public DataTable GetifCus()
        {
            return Query("select c.Num,c.Btypeid,b.FullName,c.Lodeid,l.FullName as LodeName from Belrator_BtypeCusLode c inner join BType b on b.BTypeID_=c.Btypeid inner join Belrator_BtypeLode l on l.Num=c.Lodeid order by c.Lodeid,c.Num");
        }

        public bool Exists(Int32 Num)
        {
            return Any("select Num from Belrator_BtypeLode where Num=@Num", P("@Num", Num.ToString()));
        }

        /// <summary>
        /// 线路的客户转到新线路, 新线路归职员newetypeid
        /// </summary>
        public bool GetCusLodeid(string oldlodeid, string newlodeid, string newetypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Both statements run in one batch: the new route is first given to newetypeid, then
            // every link of the old route is moved to the new one. The result is true when FastSql
            // reports more than zero, which the first update alone can produce even when the old
            // route had no customers.
            strSql.Append("update Belrator_BtypeLode set ETypeId=@ETypeId where Num=@new ");
            strSql.Append("update Belrator_BtypeCusLode set Lodeid=@new where Lodeid=@old");
            return util.FastSql(strSql.ToString(), P("@ETypeId", newetypeid), P("@new", newlodeid), P("@old", oldlodeid)) > 0;
        }

        private static SqlParameter[] Parameters(Model.Belrator_BtypeLode model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@UserCode", SqlDbType.NVarChar,50),
                    new SqlParameter("@FullName", SqlDbType.NVarChar,100),
                    new SqlParameter("@Comment", SqlDbType.NVarChar,200),
                    new SqlParameter("@ETypeId", SqlDbType.NVarChar,50),
                    new SqlParameter("@Date", SqlDbType.DateTime),
                    new SqlParameter("@Num", SqlDbType.Int)};
            parameters[0].Value = model.UserCode;
            parameters[1].Value = model.FullName;
            parameters[2].Value = model.Comment;
            parameters[3].Value = model.ETypeId;
            parameters[4].Value = string.IsNullOrEmpty(model.Date) ? (object)DBNull.Value : model.Date;
            parameters[5].Value = string.IsNullOrEmpty(model.Num) ? (object)DBNull.Value : model.Num;
            return parameters;
        }

        /// <summary>
        /// 增加一条数据, returns its Num
        /// </summary>
        public int Add(Model.Belrator_BtypeLode model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_BtypeLode(UserCode,FullName,Comment,ETypeId,Date) values (@UserCode,@FullName,@Comment,@ETypeId,@Date);");
            // select @@IDENTITY in the same batch returns the new Num, read from the first cell of
            // the first table. @Num is passed but the insert does not use it.
            strSql.Append("select @@IDENTITY");
            return Convert.ToInt32(util.GetResultBySql(strSql.ToString(), Parameters(model)).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Belrator_BtypeLode model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column is overwritten from the model and xiwamaxtime is set to the server
            // time. An empty Num binds as null, and Num=null matches no row, so the call returns
            // false.
            strSql.Append("update Belrator_BtypeLode set UserCode=@UserCode,FullName=@FullName,Comment=@Comment,ETypeId=@ETypeId,Date=@Date,xiwamaxtime=getdate() where Num=@Num");
            return util.FastSql(strSql.ToString(), Parameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Num)
        {
            return util.FastSql("delete from Belrator_BtypeLode where Num=@Num", P("@Num", Num)) > 0;
        }

        /// <summary>
        /// 直接下级 (one level of the customer tree)
        /// </summary>
        public DataTable GetCustomer(string ParId, string EditionType)
        {
            return new Customer().GetCustomer(EditionType, ParId);
        }

        /// <summary>
        /// 把客户导入手机用的Customer表
        /// </summary>
        public void UpdateCustomer(string EditionType)
        {
            // GetInsertData's rows become one batch of delete-and-insert pairs.
            string sql = InsertStrsql(EditionType, GetInsertData(EditionType));
            if (sql != "")
            {
                util.FastSql(sql);
            }
        }
    }
}
