/*
 * Reads and writes rows of the brareto_SupplierSort table through DbHelperOleDb as the
 * IDAL.Ixmsdd_SupplierSort implementation. Each method builds its SQL, binds values by position in
 * an OleDbParameter array and makes a single helper call. CreateDate is set by the database on
 * insert and left alone by updates.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_SupplierSort
	/// </summary>
	public class brareto_SupplierSort:IDAL.Ixmsdd_SupplierSort
	{
		public brareto_SupplierSort()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SortID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(*) FROM [brareto_SupplierSort] ");
			strSql.Append(" WHERE SortID=@SortID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4)			};
			// The id is bound as a parameter and passed together with the count query to
			// DbHelperOleDb.Exists.
			parameters[0].Value = SortID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_SupplierSort model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_SupplierSort](");
			strSql.Append("[SortDesc],[IsActive],[CreateDate])");
			strSql.Append("VALUES (");
			// now() fills CreateDate inside the database, so only SortDesc and IsActive are bound,
			// in that order.
			strSql.Append("@SortDesc,@IsActive,now())");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortDesc", OleDbType.VarChar,100),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2)};
			parameters[0].Value = model.SortDesc;
			parameters[1].Value = model.IsActive;

			// The table name is passed along with the insert, and the int the helper returns goes
			// back to the caller.
			return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_SupplierSort", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_SupplierSort model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_SupplierSort] SET ");
			// Only SortDesc and IsActive are written, so the stored CreateDate survives an update,
			// unlike the goods update.
			strSql.Append("[SortDesc] = @SortDesc,[IsActive] = @IsActive ");
			strSql.Append(" WHERE SortID=@SortID");
			// SortID is last because it fills the WHERE placeholder after the two SET
			// placeholders.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortDesc", OleDbType.VarChar,100),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2),
					new OleDbParameter("@SortID", OleDbType.Integer,4)};
			parameters[0].Value = model.SortDesc;
			parameters[1].Value = model.IsActive;
			parameters[2].Value = model.SortID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SortID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The row is deleted, not flagged inactive.
			strSql.Append("DELETE from [brareto_SupplierSort] ");
			strSql.Append(" WHERE SortID=@SortID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4)			};
			parameters[0].Value = SortID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_SupplierSort GetModel(int SortID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT SortID,SortDesc,IsActive,CreateDate FROM [brareto_SupplierSort]");
			strSql.Append(" WHERE SortID=@SortID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4)			};
			parameters[0].Value = SortID;

			ScaleDataGather.Model.brareto_SupplierSort model=new ScaleDataGather.Model.brareto_SupplierSort();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			// Only the first row is read; with none the prepared model is dropped and null
			// returned.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Empty checks catch DBNull, which reads as "", and leave the property at its
				// default.
				if(ds.Tables[0].Rows[0]["SortID"].ToString()!="")
				{
					model.SortID=int.Parse(ds.Tables[0].Rows[0]["SortID"].ToString());
				}
				model.SortDesc=ds.Tables[0].Rows[0]["SortDesc"].ToString();
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					// "1" or case-insensitive "true" maps to true; other non-empty text such as
					// "0" or "-1" maps to false.
					if((ds.Tables[0].Rows[0]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsActive"].ToString().ToLower()=="true"))
					{
						model.IsActive=true;
					}
					else
					{
						model.IsActive=false;
					}
				}
				if(ds.Tables[0].Rows[0]["CreateDate"].ToString()!="")
				{
					// The raw column value goes to Convert.ToDateTime only after the DBNull check
					// above passes.
					model.CreateDate=Convert.ToDateTime(ds.Tables[0].Rows[0]["CreateDate"]);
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
			strSql.Append("select SortID,SortDesc,IsActive,CreateDate ");
			strSql.Append(" FROM brareto_SupplierSort ");
			// strWhere must not be null; blank text lists every sort, and any other text is
			// appended after WHERE as written.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}


		#endregion  BasicMethod
	}
}
