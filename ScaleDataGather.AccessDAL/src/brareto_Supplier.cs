/*
 * Reads and writes rows of the brareto_Supplier table through DbHelperOleDb as the
 * IDAL.Ixmsdd_Supplier implementation. Each call builds SQL text, binds its values by position in
 * an OleDbParameter array and makes one helper call, with no state shared between methods.
 * GetModel maps a single row into Model.brareto_Supplier, and GetList returns a filtered DataSet
 * of the same columns.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_Supplier
	/// </summary>
	public class brareto_Supplier:IDAL.Ixmsdd_Supplier
	{
		public brareto_Supplier()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SupplierID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(*) FROM [brareto_Supplier] ");
			strSql.Append(" WHERE SupplierID=@SupplierID ");
			// Unlike the goods lookup, the id here is bound as a parameter rather than written
			// into the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SupplierID", OleDbType.Integer,4)			};
			parameters[0].Value = SupplierID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Supplier model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_Supplier](");
			// This table has no CreateDate column in the insert, so all six values come from the
			// model.
			strSql.Append("[SortID],[Supplier],[LinkMan],[Address],[Tel],[IsActive])");
			strSql.Append("VALUES (");
			strSql.Append("@SortID,@Supplier,@LinkMan,@Address,@Tel,@IsActive)");
			// The six parameters line up by position with the six placeholders in the VALUES list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4),
					new OleDbParameter("@Supplier", OleDbType.VarChar,100),
					new OleDbParameter("@LinkMan", OleDbType.VarChar,100),
					new OleDbParameter("@Address", OleDbType.VarChar,500),
					new OleDbParameter("@Tel", OleDbType.VarChar,50),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2)};
			parameters[0].Value = model.SortID;
			parameters[1].Value = model.Supplier;
			parameters[2].Value = model.LinkMan;
			parameters[3].Value = model.Address;
			parameters[4].Value = model.Tel;
			parameters[5].Value = model.IsActive;

			// The table name is passed along with the insert, and the helper's int result is
			// returned as is.
			return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_Supplier", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Supplier model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_Supplier] SET ");
			// All six data columns are overwritten from the model, so any field left unset on the
			// model is written back as its default.
			strSql.Append("[SortID] = @SortID,[Supplier] = @Supplier,[LinkMan] = @LinkMan,[Address] = @Address,[Tel] = @Tel,[IsActive]=@IsActive ");
			strSql.Append(" WHERE SupplierID=@SupplierID");
			// SupplierID is the seventh parameter because it fills the WHERE placeholder that
			// follows the SET list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4),
					new OleDbParameter("@Supplier", OleDbType.VarChar,100),
					new OleDbParameter("@LinkMan", OleDbType.VarChar,100),
					new OleDbParameter("@Address", OleDbType.VarChar,500),
					new OleDbParameter("@Tel", OleDbType.VarChar,50),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2),
					new OleDbParameter("@SupplierID", OleDbType.Integer,4)};
			parameters[0].Value = model.SortID;
			parameters[1].Value = model.Supplier;
			parameters[2].Value = model.LinkMan;
			parameters[3].Value = model.Address;
			parameters[4].Value = model.Tel;
			parameters[5].Value = model.IsActive;
			parameters[6].Value = model.SupplierID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SupplierID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The row is removed outright, not marked inactive.
			strSql.Append("DELETE from [brareto_Supplier] ");
			strSql.Append(" WHERE SupplierID=@SupplierID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SupplierID", OleDbType.Integer,4)			};
			parameters[0].Value = SupplierID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Supplier GetModel(int SupplierID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT SupplierID,SortID,Supplier,LinkMan,Address,Tel,IsActive FROM [brareto_Supplier]");
			strSql.Append(" WHERE SupplierID=@SupplierID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SupplierID", OleDbType.Integer,4)			};
			parameters[0].Value = SupplierID;

			// The model is built before the query runs and is simply dropped when no row comes
			// back.
			ScaleDataGather.Model.brareto_Supplier model=new ScaleDataGather.Model.brareto_Supplier();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull columns read as "", so these checks keep int.Parse from failing and leave
				// the id fields at their defaults.
				if(ds.Tables[0].Rows[0]["SupplierID"].ToString()!="")
				{
					model.SupplierID=int.Parse(ds.Tables[0].Rows[0]["SupplierID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SortID"].ToString()!="")
				{
					model.SortID=int.Parse(ds.Tables[0].Rows[0]["SortID"].ToString());
				}
				// Text columns are copied through ToString, so a DBNull value arrives as an empty
				// string, not null.
				model.Supplier=ds.Tables[0].Rows[0]["Supplier"].ToString();
				model.LinkMan=ds.Tables[0].Rows[0]["LinkMan"].ToString();
				model.Address=ds.Tables[0].Rows[0]["Address"].ToString();
				model.Tel=ds.Tables[0].Rows[0]["Tel"].ToString();
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					// Only "1" or a case-insensitive "true" sets true; other non-empty values such
					// as "0" or "-1" set false.
					if((ds.Tables[0].Rows[0]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsActive"].ToString().ToLower()=="true"))
					{
						model.IsActive=true;
					}
					else
					{
						model.IsActive=false;
					}
				}
				return model;
			}
			else
			{
				// Callers get null when no supplier has this id.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SupplierID,SortID,Supplier,LinkMan,Address,Tel,IsActive ");
			strSql.Append(" FROM brareto_Supplier ");
			// strWhere must not be null; blank text returns the whole table, and anything else is
			// appended verbatim after WHERE.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}


		#endregion  BasicMethod
	}
}
