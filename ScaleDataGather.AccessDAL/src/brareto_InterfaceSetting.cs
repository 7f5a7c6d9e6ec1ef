/*
 * Reads and writes rows of the brareto_InterfaceSetting table, each pairing an OldDesc text with a
 * NewDesc text. All SQL runs through the static DbHelperOleDb helper. The single-row methods bind
 * values through OleDbParameter arrays, while the list methods append the caller's filter text
 * directly to the SQL. UpdateTime is never taken from the model: Add and Update both stamp it with
 * the database's now(). Exists, Update, Delete and GetModel all address a row by ID.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
using ScaleDataGather.Model;
namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_InterfaceSetting
	/// </summary>
	public partial class brareto_InterfaceSetting:ScaleDataGather.IDAL.Ixmsdd_InterfaceSetting
	{
		public brareto_InterfaceSetting()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(*) FROM [brareto_InterfaceSetting] ");
			strSql.Append(" WHERE ID=@ID");
			// The OLE DB provider binds parameters by position, not by name, so each array here
			// must list its parameters in the same order as the @ placeholders appear in its SQL.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_InterfaceSetting model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" INSERT INTO [brareto_InterfaceSetting]( ");
			strSql.Append("[OldDesc],[NewDesc],[UpdateTime] )");
			strSql.Append(" VALUES ( ");
			strSql.Append("@OldDesc,@NewDesc,now() )");
			// Only OldDesc and NewDesc are bound, each as a VarChar of 50; the model's ID and
			// UpdateTime are not read here.
			OleDbParameter[] parameters = {
					new OleDbParameter("@OldDesc", OleDbType.VarChar,50),
					new OleDbParameter("@NewDesc", OleDbType.VarChar,50)};
			parameters[0].Value = model.OldDesc;
			parameters[1].Value = model.NewDesc;

			// The table name is passed along with the SQL, and the helper's int result is returned
			// to the caller unchanged.
			return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_InterfaceSetting", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_InterfaceSetting model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_InterfaceSetting] SET ");
			strSql.Append(" [OldDesc] = @OldDesc,[NewDesc] = @NewDesc,[UpdateTime] = now() ");
			strSql.Append(" WHERE ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@OldDesc", OleDbType.VarChar,50),
					new OleDbParameter("@NewDesc", OleDbType.VarChar,50),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			// The order is OldDesc, NewDesc, then ID, matching the SET list followed by the WHERE
			// clause.
			parameters[0].Value = model.OldDesc;
			parameters[1].Value = model.NewDesc;
			parameters[2].Value = model.ID;

			// The helper's result is not inspected, so an ID with no row goes through without
			// notice.
			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE from [brareto_InterfaceSetting] ");
			strSql.Append(" WHERE ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_InterfaceSetting GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,OldDesc,NewDesc,UpdateTime ");
			strSql.Append(" FROM [brareto_InterfaceSetting] ");
			strSql.Append(" WHERE ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			ScaleDataGather.Model.brareto_InterfaceSetting model=new ScaleDataGather.Model.brareto_InterfaceSetting();
			// Only the first table of the DataSet is read, and a missing row gives null rather
			// than an empty model.
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString gives an empty string, so each empty check leaves that field at
				// its default instead of parsing it.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.OldDesc=ds.Tables[0].Rows[0]["OldDesc"].ToString();
				model.NewDesc=ds.Tables[0].Rows[0]["NewDesc"].ToString();
				if(ds.Tables[0].Rows[0]["UpdateTime"].ToString()!="")
				{
					// The raw column value is converted rather than its string form, so a DateTime
					// column passes through without being formatted and parsed again.
					model.UpdateTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["UpdateTime"]);
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,OldDesc,NewDesc,UpdateTime ");
			strSql.Append(" FROM [brareto_InterfaceSetting] ");
			// strWhere must not be null because Trim is called on it. Blank text gives an
			// unfiltered select; any other text is appended after "where" as it stands.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListOrder(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,OldDesc,NewDesc,UpdateTime ");
			strSql.Append(" FROM [brareto_InterfaceSetting] ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			// This is the same query as GetList(string), but sorted by ID ascending.
			strSql.Append(" order by ID");
			return DbHelperOleDb.Query(strSql.ToString());
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less leaves out the top clause. With Top=5 the SQL begins "select
			// top 5 ID,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,OldDesc,NewDesc,UpdateTime ");
			strSql.Append(" FROM brareto_InterfaceSetting ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is always appended after "order by", so it must name at least one column
			// even when Top is 0.
			strSql.Append(" order by " + filedOrder);
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
