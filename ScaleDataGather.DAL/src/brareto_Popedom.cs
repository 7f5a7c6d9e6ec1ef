/*
 * Maps brareto_Popedom rows to and from the model. Exists, Add, Update, Delete and GetModel each
 * pass their values to a stored procedure through DbHelperSQL. The GetList overloads assemble a
 * select over the same three columns and run it with DbHelperSQL.Query. Nothing is cached between
 * calls.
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
	/// 数据访问类:brareto_Popedom
	/// </summary>
	public class brareto_Popedom:Ixmsdd_Popedom
	{
		public brareto_Popedom()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PopedomID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@PopedomID", SqlDbType.Int,4)};
			parameters[0].Value = PopedomID;

			// True only when the helper returns exactly 1; any other number means not found.
			int result = DbHelperSQL.RunProcedure("SP_brareto_Popedom_Exists",parameters,out ret);
			return result == 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Popedom model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@PopedomID", SqlDbType.Int,4),
					new SqlParameter("@PopedomDesc", SqlDbType.VarChar,100)};
			// PopedomID goes in as an output parameter and is read back after the call as the new
			// key, which only works if the procedure assigns it.
			parameters[0].Direction = ParameterDirection.Output;
			// PopedomDesc is declared VarChar 100, twice the meter type description width.
			parameters[1].Value = model.PopedomDesc;

			DbHelperSQL.RunProcedure("SP_brareto_Popedom_ADD",parameters,out ret);
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Popedom model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@PopedomID", SqlDbType.Int,4),
					new SqlParameter("@PopedomDesc", SqlDbType.VarChar,100),
					new SqlParameter("@CreateDate", SqlDbType.DateTime)};
			parameters[0].Value = model.PopedomID;
			parameters[1].Value = model.PopedomDesc;
			parameters[2].Value = model.CreateDate;

			DbHelperSQL.RunProcedure("SP_brareto_Popedom_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int PopedomID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@PopedomID", SqlDbType.Int,4)};
			parameters[0].Value = PopedomID;

			DbHelperSQL.RunProcedure("SP_brareto_Popedom_Delete",parameters,out ret);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Popedom GetModel(int PopedomID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@PopedomID", SqlDbType.Int,4)};
			parameters[0].Value = PopedomID;

			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_Popedom_GetModel",parameters,"ds");
			// Empty result gives null; only row 0 is read when more come back.
			if(ds.Tables[0].Rows.Count>0)
			{
				ScaleDataGather.Model.brareto_Popedom model=new ScaleDataGather.Model.brareto_Popedom();
				// NULL columns turn into "" here, which skips parsing and keeps PopedomID and
				// CreateDate at their defaults.
				if(ds.Tables[0].Rows[0]["PopedomID"].ToString()!="")
				{
					model.PopedomID=int.Parse(ds.Tables[0].Rows[0]["PopedomID"].ToString());
				}
				model.PopedomDesc=ds.Tables[0].Rows[0]["PopedomDesc"].ToString();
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
			strSql.Append("select PopedomID,PopedomDesc,CreateDate ");
			strSql.Append(" FROM brareto_Popedom ");
			// The caller's condition goes in unchanged after "where"; a null strWhere throws on
			// Trim, and blank text returns the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				// With Top=10 the statement starts "select  top 10 PopedomID,..."; zero or a
				// negative value returns all matching rows.
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" PopedomID,PopedomDesc,CreateDate ");
			strSql.Append(" FROM brareto_Popedom ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is required: an empty value leaves a bare "order by" in the statement.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
