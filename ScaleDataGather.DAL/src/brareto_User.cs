/*
 * Handles user accounts in brareto_User: lookup, create, update, login checks and deletes. Most
 * methods go through stored procedures via DbHelperSQL, and GetUserName and GetList use plain
 * queries. GetUserLoginInfo reads the user row with the same procedure as GetModel, then calls the
 * login procedure only after every check passes. Both DeleteUserRegInfo and DeleteUserALLInfo end
 * in Delete, so the admin guard there applies to all three.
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
	/// 数据访问类:brareto_User
	/// </summary>
	public class brareto_User:Ixmsdd_User
	{
		public brareto_User()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string UserName)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50)};
			parameters[0].Value = UserName;

			// Exists is true only for a helper result of exactly 1.
			int result = DbHelperSQL.RunProcedure("SP_brareto_User_Exists",parameters,out ret);
			return result == 1;
		}

		/// <summary>
		/// 得到username列表
		/// </summary>
		public DataSet GetUserName()
		{
			// Returns every UserName with no filter or order.
			return DbHelperSQL.Query(" select UserName from brareto_User ");
		}

		/// <summary>
		/// 增加一条数据;存储过程同时加该用户的权限(未激活)和admin的默认设置
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_User model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@uPwd", SqlDbType.VarChar,250),
					new SqlParameter("@IsLogin", SqlDbType.Bit,1)};
			// ID comes back through the output parameter once the procedure has run; the cast
			// needs the procedure to have set it.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.UserName;
			parameters[2].Value = model.uPwd;
			parameters[3].Value = model.IsLogin;

			DbHelperSQL.RunProcedure("SP_brareto_User_ADD",parameters,out ret);
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_User model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@uPwd", SqlDbType.VarChar,250),
					new SqlParameter("@IsLogin", SqlDbType.Bit,1)};
			// Update sends only ID, password and IsLogin, so it cannot rename a user.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.uPwd;
			parameters[2].Value = model.IsLogin;

			DbHelperSQL.RunProcedure("SP_brareto_User_Update",parameters,out ret);
		}

		/// <summary>
		/// 获取用户登陆信息，用于平台内用户登陆，返回值：0成功
		/// </summary>
		///<return> 0:成功 1:没有该用户 2：密码不对 3：该用户已登陆
		public int GetUserLoginInfo(string UserName,string PassWord)
		{
			try
			{
				SqlParameter[] parameters = {
						new SqlParameter("@UserName", SqlDbType.VarChar,50)};
				parameters[0].Value = UserName;
				DataSet ds = DbHelperSQL.RunProcedure("SP_brareto_User_GetModel",parameters,"ds");
				// A null DataSet or zero rows both report code 1, unknown user.
				if (ds == null || ds.Tables[0].Rows.Count == 0)
					//登陆用户不存在
					return 1;
				// The stored password is compared to PassWord as an exact, case-sensitive string.
				if (ds.Tables[0].Rows[0]["uPwd"].ToString() != PassWord)
					//密码不对
					return 2;
				// A bit column can render as "1" or "True", so both forms count as already logged
				// in.
				if (ds.Tables[0].Rows[0]["IsLogin"].ToString() == "1" || ds.Tables[0].Rows[0]["IsLogin"].ToString().ToLower()=="true")
					//这个用户已登陆
					return 3;
				int ret=0;
				SqlParameter[] loginParameters = {
						new SqlParameter("@UserName", SqlDbType.VarChar,50)};
				loginParameters[0].Value = UserName;
				// The helper's result is ignored; reaching this call is what makes the method
				// return 0.
				DbHelperSQL.RunProcedure("SP_brareto_User_Login",loginParameters,out ret);
				return 0;
			}
			catch {
				// Any exception, including a failed query, is reported as code 1, the same as an
				// unknown user.
				return 1;
			}
		}

		/// <summary>
		/// 删除一条数据(连同权限和设置)
		/// </summary>
		public void Delete(string UserName)
		{
			//admin不删除，有很多问题
			if (UserName.ToLower().Equals("admin")) return;

			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50)};
			parameters[0].Value = UserName;

			DbHelperSQL.RunProcedure("SP_brareto_User_Delete",parameters,out ret);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteUserRegInfo(string username)
		{
			Delete(username);
		}
		/// <summary>
		/// 删除与该用户相关的称重信息,再删除用户
		/// </summary>
		public void DeleteUserALLInfo(string username)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50)};
			parameters[0].Value = username ?? string.Empty;

			// The forms procedure runs before Delete. For "admin" it still runs, and Delete then
			// returns early, so that user's forms are removed while the account stays.
			DbHelperSQL.RunProcedure("SP_brareto_User_DeleteForms",parameters,out ret);
			Delete(username);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_User GetModel(string UserName)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50)};
			parameters[0].Value = UserName;

			// The model is built before the query, but a missing row still returns null.
			ScaleDataGather.Model.brareto_User model=new ScaleDataGather.Model.brareto_User();
			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_User_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.UserName=ds.Tables[0].Rows[0]["UserName"].ToString();
				model.uPwd=ds.Tables[0].Rows[0]["uPwd"].ToString();
				if(ds.Tables[0].Rows[0]["RegDate"].ToString()!="")
				{
					model.RegDate=Convert.ToDateTime(ds.Tables[0].Rows[0]["RegDate"]);
				}
				if(ds.Tables[0].Rows[0]["LastLogin"].ToString()!="")
				{
					model.LastLogin=Convert.ToDateTime(ds.Tables[0].Rows[0]["LastLogin"]);
				}
				if(ds.Tables[0].Rows[0]["IsLogin"].ToString()!="")
				{
					// IsLogin becomes true for "1" or "true" in any case; other non-empty text
					// gives false, and NULL keeps the default.
					model.IsLogin=(ds.Tables[0].Rows[0]["IsLogin"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsLogin"].ToString().ToLower()=="true");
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
			strSql.Append("select ID,UserName,uPwd,RegDate,LastLogin,IsLogin ");
			strSql.Append(" FROM brareto_User ");
			// strWhere must not be null and is inserted unchanged as the where condition; blank
			// text lists all users with their passwords.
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
				// With Top <= 0 no limit is added; Top=3 gives "select  top 3 ID,UserName,...".
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,UserName,uPwd,RegDate,LastLogin,IsLogin ");
			strSql.Append(" FROM brareto_User ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order clause is always written, so an empty filedOrder produces invalid SQL.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
