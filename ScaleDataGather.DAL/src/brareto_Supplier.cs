/*
 * Reads and writes supplier rows. Single-row work goes through the SP_brareto_Supplier_* stored
 * procedures via DbHelperSQL.RunProcedure, and one GetList builds a SELECT on brareto_Supplier for
 * DbHelperSQL.Query. Add returns the procedure-assigned SupplierID from an output parameter.
 * GetModel copies the first returned row into a Model.brareto_Supplier, or returns null when none
 * comes back. Each supplier carries a SortID linking it to a supplier sort. The class holds no
 * state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ScaleDataGather.IDAL;
namespace ScaleDataGather.DAL
{
	/// <summary>
	/// 数据访问类:brareto_Supplier
	/// </summary>
	public class brareto_Supplier:Ixmsdd_Supplier
	{
		public brareto_Supplier()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SupplierID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SupplierID", SqlDbType.Int,4)};
			parameters[0].Value = SupplierID;

			// The result counts as existing only when RunProcedure hands back exactly 1. Every
			// other value, including 0, means false.
			int result = DbHelperSQL.RunProcedure("SP_brareto_Supplier_Exists",parameters,out ret);
			return result == 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Supplier model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SupplierID", SqlDbType.Int,4),
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@Supplier", SqlDbType.VarChar,100),
					new SqlParameter("@LinkMan", SqlDbType.VarChar,100),
					new SqlParameter("@Address", SqlDbType.VarChar,500),
					new SqlParameter("@Tel", SqlDbType.VarChar,50),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
			// The key is Output only: the model's SupplierID is ignored on insert, and the
			// procedure supplies the new one.
			parameters[0].Direction = ParameterDirection.Output;
			// The declared VarChar sizes (100, 100, 500, 50) cap how much of each string is sent
			// to the procedure.
			parameters[1].Value = model.SortID;
			parameters[2].Value = model.Supplier;
			parameters[3].Value = model.LinkMan;
			parameters[4].Value = model.Address;
			parameters[5].Value = model.Tel;
			parameters[6].Value = model.IsActive;

			DbHelperSQL.RunProcedure("SP_brareto_Supplier_ADD",parameters,out ret);
			// The cast expects an integer in the output parameter. If the procedure leaves it
			// DBNull, the cast throws.
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Supplier model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SupplierID", SqlDbType.Int,4),
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@Supplier", SqlDbType.VarChar,100),
					new SqlParameter("@LinkMan", SqlDbType.VarChar,100),
					new SqlParameter("@Address", SqlDbType.VarChar,500),
					new SqlParameter("@Tel", SqlDbType.VarChar,50),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
			// Unlike Add, SupplierID is an input here, taken from the model together with all six
			// other columns.
			parameters[0].Value = model.SupplierID;
			parameters[1].Value = model.SortID;
			parameters[2].Value = model.Supplier;
			parameters[3].Value = model.LinkMan;
			parameters[4].Value = model.Address;
			parameters[5].Value = model.Tel;
			parameters[6].Value = model.IsActive;

			DbHelperSQL.RunProcedure("SP_brareto_Supplier_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SupplierID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SupplierID", SqlDbType.Int,4)};
			parameters[0].Value = SupplierID;

			DbHelperSQL.RunProcedure("SP_brareto_Supplier_Delete",parameters,out ret);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Supplier GetModel(int SupplierID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@SupplierID", SqlDbType.Int,4)};
			parameters[0].Value = SupplierID;

			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_Supplier_GetModel",parameters,"ds");
			// When the procedure returns no row, GetModel returns null, so callers must check
			// before using the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				ScaleDataGather.Model.brareto_Supplier model=new ScaleDataGather.Model.brareto_Supplier();
				// NULL columns give an empty string from ToString, so the int fields keep their
				// defaults instead of reaching int.Parse.
				if(ds.Tables[0].Rows[0]["SupplierID"].ToString()!="")
				{
					model.SupplierID=int.Parse(ds.Tables[0].Rows[0]["SupplierID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SortID"].ToString()!="")
				{
					model.SortID=int.Parse(ds.Tables[0].Rows[0]["SortID"].ToString());
				}
				// String columns are copied without checks, so a NULL becomes an empty string
				// rather than null.
				model.Supplier=ds.Tables[0].Rows[0]["Supplier"].ToString();
				model.LinkMan=ds.Tables[0].Rows[0]["LinkMan"].ToString();
				model.Address=ds.Tables[0].Rows[0]["Address"].ToString();
				model.Tel=ds.Tables[0].Rows[0]["Tel"].ToString();
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					// The IsActive text is "True" for a bit column read as bool, or "1" for a
					// numeric one. Both give true; anything else gives false.
					model.IsActive=(ds.Tables[0].Rows[0]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsActive"].ToString().ToLower()=="true");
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
			strSql.Append("select SupplierID,SortID,Supplier,LinkMan,Address,Tel,IsActive ");
			strSql.Append(" FROM brareto_Supplier ");
			// strWhere must be non-null, since Trim runs on it, and blank means no filter. No
			// ORDER BY is added, so the row order is not guaranteed.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
