/*
 * Manages brareto_UserPower rows, each linking a UserName to a PopedomID with an update time and
 * an active flag. Single-row reads and writes go through named stored procedures via DbHelperSQL.
 * InsertOrUpdate differs from Add and Update because it sends no ID and lets its procedure choose
 * the action. The two GetList overloads build select text from caller strings, and one of them
 * adds an optional row limit and a required ordering.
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
	/// 数据访问类:brareto_UserPower
	/// </summary>
	public class brareto_UserPower:Ixmsdd_UserPower
	{
		public brareto_UserPower()
		{}

		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// The helper is given the ID column and the table name.
			return DbHelperSQL.GetMaxID("ID", "brareto_UserPower"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;

			int result = DbHelperSQL.RunProcedure("SP_brareto_UserPower_Exists",parameters,out ret);
			// Only a helper result of exactly 1 counts as existing; every other value gives false.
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
        /// No ID parameter is sent. The procedure gets UserName, PopedomID, UpdateTime and IsActive
        /// and chooses on its own whether to insert or update. Nothing is returned, and ret is
        /// ignored.
        /// </summary>
        public void InsertOrUpdate(ScaleDataGather.Model.brareto_UserPower model)
        {
            int ret = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PopedomID", SqlDbType.Int,4),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.PopedomID;
            parameters[2].Value = model.UpdateTime;
            parameters[3].Value = model.IsActive;

            DbHelperSQL.RunProcedure("SP_brareto_UserPower_InsertOrUpdate", parameters, out ret);
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_UserPower model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PopedomID", SqlDbType.Int,4),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
            // ID is an output parameter filled by the procedure; Add returns it, and the cast
            // throws if it comes back DBNull.
            parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.UserName;
			parameters[2].Value = model.PopedomID;
			parameters[3].Value = model.UpdateTime;
			parameters[4].Value = model.IsActive;

            DbHelperSQL.RunProcedure("SP_brareto_UserPower_ADD", parameters, out ret);
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_UserPower model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PopedomID", SqlDbType.Int,4),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime),
					new SqlParameter("@IsActive", SqlDbType.Bit,1)};
			// The row is matched by ID, and every other column is overwritten, including UserName.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.UserName;
			parameters[2].Value = model.PopedomID;
			parameters[3].Value = model.UpdateTime;
			parameters[4].Value = model.IsActive;

			DbHelperSQL.RunProcedure("SP_brareto_UserPower_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			DbHelperSQL.RunProcedure("SP_brareto_UserPower_Delete",parameters,out ret);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_UserPower GetModel(int ID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			ScaleDataGather.Model.brareto_UserPower model=new ScaleDataGather.Model.brareto_UserPower();
			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_UserPower_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column turns into an empty string through ToString and is skipped, so
				// the model's default stays.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.UserName=ds.Tables[0].Rows[0]["UserName"].ToString();
				if(ds.Tables[0].Rows[0]["PopedomID"].ToString()!="")
				{
					model.PopedomID=int.Parse(ds.Tables[0].Rows[0]["PopedomID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UpdateTime"].ToString()!="")
				{
					model.UpdateTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["UpdateTime"]);
				}
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					// A bit column reads as "True" or "False", and "1" is also accepted. Any other
					// non-empty value sets IsActive to false.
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
				return null;
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,UserName,PopedomID,UpdateTime,IsActive ");
			strSql.Append(" FROM brareto_UserPower ");
			// Whitespace-only strWhere means no filter; a null strWhere throws at Trim.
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
			// A Top of 0 or less adds no limit. For example, Top=5, strWhere "IsActive=1" and
			// filedOrder "ID desc" give "select  top 5 ID,... FROM brareto_UserPower  where
			// IsActive=1 order by ID desc".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" ID,UserName,PopedomID,UpdateTime,IsActive ");
			strSql.Append(" FROM brareto_UserPower ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// " order by " is always appended, so an empty filedOrder leaves the statement ending
			// in "order by " and the query fails.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}
        #endregion
	}
}
