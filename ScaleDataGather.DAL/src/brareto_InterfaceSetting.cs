/*
 * Stores the interface label settings in brareto_InterfaceSetting, where each row pairs an old
 * description with a new one. Writes, existence checks and single lookups call stored procedures,
 * while the list methods build SQL from filter text the caller supplies. GetListOrder sorts by ID,
 * the same order the form list query uses to number these rows when it picks its labels.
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
	/// 数据访问类:brareto_InterfaceSetting
	/// </summary>
	public class brareto_InterfaceSetting:Ixmsdd_InterfaceSetting
	{
		public brareto_InterfaceSetting()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;

			int result = DbHelperSQL.RunProcedure("SP_brareto_InterfaceSetting_Exists",parameters,out ret);
			// As with forms, only a returned value of exactly 1 means the ID exists.
			return result == 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_InterfaceSetting model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@OldDesc", SqlDbType.VarChar,50),
					new SqlParameter("@NewDesc", SqlDbType.VarChar,50)};
			// @ID is output only; the procedure must set it, because it is cast to int after the
			// call. Neither Add nor Update sends UpdateTime.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.OldDesc;
			parameters[2].Value = model.NewDesc;

			DbHelperSQL.RunProcedure("SP_brareto_InterfaceSetting_ADD",parameters,out ret);
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_InterfaceSetting model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@OldDesc", SqlDbType.VarChar,50),
					new SqlParameter("@NewDesc", SqlDbType.VarChar,50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.OldDesc;
			parameters[2].Value = model.NewDesc;

			DbHelperSQL.RunProcedure("SP_brareto_InterfaceSetting_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;

			DbHelperSQL.RunProcedure("SP_brareto_InterfaceSetting_Delete",parameters,out ret);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_InterfaceSetting GetModel(int ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;

			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_InterfaceSetting_GetModel",parameters,"ds");
			// An empty result gives null. A row with a blank ID keeps the model default rather
			// than throwing.
			if(ds.Tables[0].Rows.Count>0)
			{
				ScaleDataGather.Model.brareto_InterfaceSetting model=new ScaleDataGather.Model.brareto_InterfaceSetting();
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.OldDesc=ds.Tables[0].Rows[0]["OldDesc"].ToString();
				model.NewDesc=ds.Tables[0].Rows[0]["NewDesc"].ToString();
				if(ds.Tables[0].Rows[0]["UpdateTime"].ToString()!="")
				{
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
			strSql.Append(" FROM brareto_InterfaceSetting ");
			// A blank filter returns every row; the filter is pasted in as SQL text.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListOrder(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,OldDesc,NewDesc,UpdateTime ");
			strSql.Append(" FROM brareto_InterfaceSetting ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Sorting by ID keeps positions stable: the row at zero-based index 14 here is the one
			// the form list query numbers 15.
			strSql.Append(" order by ID");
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
				// A Top of 0 or less returns all matching rows.
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,OldDesc,NewDesc,UpdateTime ");
			strSql.Append(" FROM brareto_InterfaceSetting ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended without a check, so a caller must supply an order expression.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
