/*
 * Handles CRUD for brareto_Sacle_Unit rows, each holding a UnitID, a description and a creation
 * date. Exists, Add, Update, Delete and GetModel each run one named stored procedure through
 * DbHelperSQL. GetMaxId and GetList go through the helper's generic max-id lookup and select. No
 * state is shared between calls.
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
	/// 数据访问类:brareto_Sacle_Unit
	/// </summary>
	public class brareto_Sacle_Unit:Ixmsdd_Sacle_Unit
	{
		public brareto_Sacle_Unit()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// The helper does the work; it is given the key column and the table name.
			return DbHelperSQL.GetMaxID("UnitID", "brareto_Sacle_Unit"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int UnitID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UnitID", SqlDbType.Int,4)};
			parameters[0].Value = UnitID;

			// The ret out value is ignored; only the helper's return value decides the answer.
			int result = DbHelperSQL.RunProcedure("SP_brareto_Sacle_Unit_Exists",parameters,out ret);
			// Exactly 1 means the row exists; any other result, including 0 or a negative count,
			// reports false.
			if(result == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Sacle_Unit model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UnitID", SqlDbType.Int,4),
					new SqlParameter("@UnitDesc", SqlDbType.VarChar,50),
					new SqlParameter("@CreateDate", SqlDbType.DateTime)};
            // The procedure assigns UnitID, so model.UnitID is not sent and Add returns the output
            // value instead.
            parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.UnitDesc;
			parameters[2].Value = model.CreateDate;

            DbHelperSQL.RunProcedure("SP_brareto_Sacle_Unit_ADD", parameters, out ret);
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Sacle_Unit model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UnitID", SqlDbType.Int,4),
					new SqlParameter("@UnitDesc", SqlDbType.VarChar,50),
					new SqlParameter("@CreateDate", SqlDbType.DateTime)};
			// Rows are matched by UnitID, and both UnitDesc and CreateDate are overwritten with
			// the model's values.
			parameters[0].Value = model.UnitID;
			parameters[1].Value = model.UnitDesc;
			parameters[2].Value = model.CreateDate;

			DbHelperSQL.RunProcedure("SP_brareto_Sacle_Unit_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int UnitID)
		{
			
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UnitID", SqlDbType.Int,4)			};
			parameters[0].Value = UnitID;

			DbHelperSQL.RunProcedure("SP_brareto_Sacle_Unit_Delete",parameters,out ret);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Sacle_Unit GetModel(int UnitID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@UnitID", SqlDbType.Int,4)			};
			parameters[0].Value = UnitID;

			ScaleDataGather.Model.brareto_Sacle_Unit model=new ScaleDataGather.Model.brareto_Sacle_Unit();
			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_Sacle_Unit_GetModel",parameters,"ds");
			// No matching row returns null; otherwise only the first row is read.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["UnitID"].ToString()!="")
				{
					model.UnitID=int.Parse(ds.Tables[0].Rows[0]["UnitID"].ToString());
				}
				model.UnitDesc=ds.Tables[0].Rows[0]["UnitDesc"].ToString();
				// A null CreateDate is skipped, so the model keeps its default DateTime.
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
			strSql.Append("select UnitID,UnitDesc,CreateDate ");
			strSql.Append(" FROM brareto_Sacle_Unit ");
			// Blank strWhere selects all units, while other text is appended raw after " where ".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion
	}
}
