/*
 * Reads and writes brareto_Goods rows in SQL Server through DbHelperSQL. Each single-row operation
 * calls a stored procedure, and only the two GetList overloads build plain SELECT text. Exists and
 * GoodMaterialIsExists count a record as found only when RunProcedure's integer result is exactly
 * 1. Add gets the new GoodsID back through an output parameter, and GetModel maps the first
 * returned row onto a model or returns null when there is none.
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
	/// 数据访问类:brareto_Goods
	/// </summary>
	public class brareto_Goods:Ixmsdd_Goods
	{
		public brareto_Goods()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int GoodsID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@GoodsID", SqlDbType.Int,4)};
			parameters[0].Value = GoodsID;

			// The out value ret is not used; only the returned integer decides, so any result
			// other than 1 counts as absent.
			int result = DbHelperSQL.RunProcedure("SP_brareto_Goods_Exists",parameters,out ret);
			return result == 1;
		}

		/// <summary>
		/// 物料号是否存在(有效商品)
		/// </summary>
		public bool GoodMaterialIsExists(string materialNo)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@Material", SqlDbType.VarChar,100)};
			parameters[0].Value = materialNo;

			// Same rule as Exists: true only when the procedure's result is 1 for this material
			// number.
			int result = DbHelperSQL.RunProcedure("SP_brareto_Goods_MaterialExists",parameters,out ret);
			return result == 1;
		}

		/// <summary>
		/// 增加一条数据(CreateDate取数据库时间)
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Goods model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@GoodsID", SqlDbType.Int,4),
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@Material", SqlDbType.VarChar,100),
					new SqlParameter("@GoodsDesc", SqlDbType.VarChar,250),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
			// GoodsID only receives the new key, so it gets no input value and is switched to
			// Output before the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.SortID;
			parameters[2].Value = model.Material;
			parameters[3].Value = model.GoodsDesc;
			parameters[4].Value = model.IsActive;

			DbHelperSQL.RunProcedure("SP_brareto_Goods_ADD",parameters,out ret);
			// The output value is read after RunProcedure returns and cast to int, so the
			// procedure has to set @GoodsID for the cast to succeed.
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Goods model)
		{
			int ret=0;
			// Unlike Add, Update sends CreateDate from the model along with the other fields;
			// SqlClient binds these by name for the procedure.
			SqlParameter[] parameters = {
					new SqlParameter("@GoodsID", SqlDbType.Int,4),
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@Material", SqlDbType.VarChar,100),
					new SqlParameter("@GoodsDesc", SqlDbType.VarChar,250),
					new SqlParameter("@IsActive", SqlDbType.Bit,1),
					new SqlParameter("@CreateDate", SqlDbType.DateTime)};
			parameters[0].Value = model.GoodsID;
			parameters[1].Value = model.SortID;
			parameters[2].Value = model.Material;
			parameters[3].Value = model.GoodsDesc;
			parameters[4].Value = model.IsActive;
			parameters[5].Value = model.CreateDate;

			DbHelperSQL.RunProcedure("SP_brareto_Goods_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int GoodsID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@GoodsID", SqlDbType.Int,4)};
			parameters[0].Value = GoodsID;

			DbHelperSQL.RunProcedure("SP_brareto_Goods_Delete",parameters,out ret);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Goods GetModel(int GoodsID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@GoodsID", SqlDbType.Int,4)};
			parameters[0].Value = GoodsID;

			// "ds" names the table inside the returned DataSet; only Tables[0] and its first row
			// are read, so any further rows are ignored.
			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_Goods_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				ScaleDataGather.Model.brareto_Goods model=new ScaleDataGather.Model.brareto_Goods();
				if(ds.Tables[0].Rows[0]["GoodsID"].ToString()!="")
				{
					model.GoodsID=int.Parse(ds.Tables[0].Rows[0]["GoodsID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SortID"].ToString()!="")
				{
					model.SortID=int.Parse(ds.Tables[0].Rows[0]["SortID"].ToString());
				}
				model.GoodsDesc=ds.Tables[0].Rows[0]["GoodsDesc"].ToString();
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					// IsActive is true only for "1" or a case-insensitive "true", and an empty
					// value keeps the model's default.
					model.IsActive=(ds.Tables[0].Rows[0]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsActive"].ToString().ToLower()=="true");
				}
				model.Material=ds.Tables[0].Rows[0]["Material"].ToString();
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
			strSql.Append("select GoodsID,SortID,Material,GoodsDesc,IsActive,CreateDate ");
			strSql.Append(" FROM brareto_Goods ");
			// strWhere goes in as raw SQL; a blank filter returns every row, and a null one throws
			// on Trim.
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
				// A Top of zero or less adds no TOP clause.
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" GoodsID,SortID,Material,GoodsDesc,IsActive,CreateDate ");
			strSql.Append(" FROM brareto_Goods ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Unlike the where clause, which is skipped when blank, the order by clause is always
			// appended, so callers of this overload name the ordering columns.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
