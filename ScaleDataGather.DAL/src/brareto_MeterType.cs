/*
 * Reads and writes meter type rows. Each single-row method fills a SqlParameter array and runs a
 * stored procedure through DbHelperSQL. The two GetList overloads instead build a select over
 * brareto_MeterType from caller text and run it with DbHelperSQL.Query. No state is kept between
 * calls, so the methods can be used in any order.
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
	/// 数据访问类:brareto_MeterType
	/// </summary>
	public class brareto_MeterType:Ixmsdd_MeterType
	{
		public brareto_MeterType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MeterTypeID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@MeterTypeID", SqlDbType.Int,4)};
			parameters[0].Value = MeterTypeID;

			// Only a helper result of exactly 1 counts as existing; 0 or any other value gives
			// false.
			int result = DbHelperSQL.RunProcedure("SP_brareto_MeterType_Exists",parameters,out ret);
			return result == 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_MeterType model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@MeterTypeID", SqlDbType.Int,4),
					new SqlParameter("@MeterTypeDesc", SqlDbType.VarChar,50)};
			// The ID is an output parameter that the procedure fills with the new key. The cast
			// after the call reads it back, so the procedure must set it or the cast fails. Add
			// sends no CreateDate; only Update passes one.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.MeterTypeDesc;

			DbHelperSQL.RunProcedure("SP_brareto_MeterType_ADD",parameters,out ret);
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_MeterType model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@MeterTypeID", SqlDbType.Int,4),
					new SqlParameter("@MeterTypeDesc", SqlDbType.VarChar,50),
					new SqlParameter("@CreateDate", SqlDbType.DateTime)};
			parameters[0].Value = model.MeterTypeID;
			parameters[1].Value = model.MeterTypeDesc;
			parameters[2].Value = model.CreateDate;

			DbHelperSQL.RunProcedure("SP_brareto_MeterType_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int MeterTypeID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@MeterTypeID", SqlDbType.Int,4)};
			parameters[0].Value = MeterTypeID;

			DbHelperSQL.RunProcedure("SP_brareto_MeterType_Delete",parameters,out ret);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_MeterType GetModel(int MeterTypeID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MeterTypeID", SqlDbType.Int,4)};
			parameters[0].Value = MeterTypeID;

			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_MeterType_GetModel",parameters,"ds");
			// No row gives null; with several rows only the first is mapped.
			if(ds.Tables[0].Rows.Count>0)
			{
				ScaleDataGather.Model.brareto_MeterType model=new ScaleDataGather.Model.brareto_MeterType();
				// A NULL column reads as an empty string, so these checks leave MeterTypeID and
				// CreateDate at the model's defaults instead of failing to parse. MeterTypeDesc
				// simply becomes "".
				if(ds.Tables[0].Rows[0]["MeterTypeID"].ToString()!="")
				{
					model.MeterTypeID=int.Parse(ds.Tables[0].Rows[0]["MeterTypeID"].ToString());
				}
				model.MeterTypeDesc=ds.Tables[0].Rows[0]["MeterTypeDesc"].ToString();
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
			strSql.Append("select MeterTypeID,MeterTypeDesc,CreateDate ");
			strSql.Append(" FROM brareto_MeterType ");
			// strWhere is appended as is after "where", so it must be a SQL condition and never
			// null, since Trim would throw; blank or whitespace text selects every row.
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
			// A Top of 0 or below adds no limit; Top=5 gives "select  top 5 MeterTypeID,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" MeterTypeID,MeterTypeDesc,CreateDate ");
			strSql.Append(" FROM brareto_MeterType ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order clause is always appended, so filedOrder must name at least one column.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
