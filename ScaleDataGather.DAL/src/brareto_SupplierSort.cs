/*
 * Reads and writes supplier sort rows through the SP_brareto_SupplierSort_* stored procedures,
 * with one GetList that builds a SELECT on brareto_SupplierSort. Add learns the new SortID from an
 * output parameter. GetModel maps the first result row, including CreateDate, onto a
 * Model.brareto_SupplierSort. Unlike the goods sort class, SortDesc is capped at 100 characters
 * here, and Update sends no CreateDate. The class keeps no state.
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
	/// 数据访问类:brareto_SupplierSort
	/// </summary>
	public class brareto_SupplierSort:Ixmsdd_SupplierSort
	{
		public brareto_SupplierSort()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SortID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SortID", SqlDbType.Int,4)};
			parameters[0].Value = SortID;

			// Only a RunProcedure result of exactly 1 gives true.
			int result = DbHelperSQL.RunProcedure("SP_brareto_SupplierSort_Exists",parameters,out ret);
			return result == 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_SupplierSort model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@SortDesc", SqlDbType.VarChar,100),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
			// SortID is an output the procedure fills. The return statement casts it, which throws
			// if the procedure leaves it DBNull.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.SortDesc;
			parameters[2].Value = model.IsActive;

			DbHelperSQL.RunProcedure("SP_brareto_SupplierSort_ADD",parameters,out ret);
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_SupplierSort model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@SortDesc", SqlDbType.VarChar,100),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
			// Only SortID, SortDesc and IsActive go to the procedure. A changed CreateDate on the
			// model is not sent.
			parameters[0].Value = model.SortID;
			parameters[1].Value = model.SortDesc;
			parameters[2].Value = model.IsActive;

			DbHelperSQL.RunProcedure("SP_brareto_SupplierSort_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SortID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@SortID", SqlDbType.Int,4)};
			parameters[0].Value = SortID;

			DbHelperSQL.RunProcedure("SP_brareto_SupplierSort_Delete",parameters,out ret);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_SupplierSort GetModel(int SortID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@SortID", SqlDbType.Int,4)};
			parameters[0].Value = SortID;

			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_SupplierSort_GetModel",parameters,"ds");
			// A result with no rows gives null, so callers must check before use.
			if(ds.Tables[0].Rows.Count>0)
			{
				ScaleDataGather.Model.brareto_SupplierSort model=new ScaleDataGather.Model.brareto_SupplierSort();
				if(ds.Tables[0].Rows[0]["SortID"].ToString()!="")
				{
					model.SortID=int.Parse(ds.Tables[0].Rows[0]["SortID"].ToString());
				}
				model.SortDesc=ds.Tables[0].Rows[0]["SortDesc"].ToString();
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					model.IsActive=(ds.Tables[0].Rows[0]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsActive"].ToString().ToLower()=="true");
				}
				// Convert.ToDateTime is reached only for a non-NULL value. A NULL CreateDate
				// leaves the model's default date.
				if(ds.Tables[0].Rows[0]["CreateDate"].ToString()!="")
				{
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
			// Calling Trim means strWhere cannot be null. Blank or empty returns every row, in no
			// guaranteed order.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
