/*
 * Manages accounts in brareto_User together with the rows that depend on them. Add creates the
 * user, grants one power row per popedom and copies the admin's settings. Delete removes powers,
 * settings and then the user, and always skips admin. GetUserLoginInfo checks the name, then the
 * password, then the logged-in flag, and marks the user as logged in when all three checks pass.
 * Each statement that binds a user name gets its own parameter array.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;//Please add references
using Maticsoft.DBUtility;
using ScaleDataGather.IDAL;
namespace ScaleDataGather.AccessDAL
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
			string strSql="SELECT count(*) FROM [brareto_User] WHERE  UserName=@UserName ";
			
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50) 			};
			parameters[0].Value = UserName;

			return Maticsoft.DBUtility.DbHelperOleDb.Exists(strSql,parameters);
		}
		/// <summary>
		/// 得到username列表
		/// </summary>
		public DataSet GetUserName()
		{
			// Returns every user name, with no filter and no set order.
			string strSql = " select UserName from brareto_User ";

			return Maticsoft.DBUtility.DbHelperOleDb.Query(strSql);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_User model)
		{
			// RegDate and LastLogin are both set from the database's now(), so only the name,
			// password and IsLogin come from the model.
			string strSql = "INSERT INTO [brareto_User]("
			+ "[UserName],[uPwd],[RegDate],[LastLogin],[IsLogin] ) "
			+ "VALUES ( @UserName,@uPwd,now(),now(),@IsLogin)";

			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50),
					new OleDbParameter("@uPwd", OleDbType.VarChar,250),
					new OleDbParameter("@IsLogin", OleDbType.Boolean,2)};
			parameters[0].Value = model.UserName;
			parameters[1].Value = model.uPwd;
			parameters[2].Value = model.IsLogin;
			// rt holds the helper's result from the user insert and is what Add finally returns.
			int rt = Maticsoft.DBUtility.DbHelperOleDb.InsertSqlTranIdentity(strSql, "brareto_User", parameters);
			//通过分配最大权限，让注册的用户具体所有权限
			strSql = " insert into brareto_UserPower(UserName,PopedomID,UpdateTime,IsActive) select @UserName,PopedomID,now(),0 from brareto_Popedom ";
			// The rows copied from brareto_Popedom are granted with IsActive 0 and a now()
			// UpdateTime.
			OleDbParameter[] powerParameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50)};
			powerParameters[0].Value = model.UserName;
			DbHelperOleDb.ExecuteSql(strSql, powerParameters); 
			//让注册用户具有默认的设置值
			strSql = " insert into brareto_BasicSettings (company,alarm,lingpath,highvalue,lowvalue,scaleUnitID,formbottom,formbanner,username,templates_id)  "
			+ " select company,alarm,lingpath,highvalue,lowvalue,scaleUnitID,formbottom,formbanner,@UserName,templates_id from brareto_BasicSettings where username='admin'";
			// The settings are copied from the rows whose username is 'admin'. No such row means
			// no settings for the new user, and several such rows give several copies.
			OleDbParameter[] settingsParameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50)};
			settingsParameters[0].Value = model.UserName;
			DbHelperOleDb.ExecuteSql(strSql, settingsParameters);
			return rt;
		}


		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_User model)
		{
			// Only uPwd and IsLogin change, and LastLogin is stamped with now(). UserName and
			// RegDate stay as they are.
			string strSql = "UPDATE [brareto_User] SET "
			+ "[uPwd] = @uPwd,"
			+ "[LastLogin] = now(),"
			+ "IsLogin=@IsLogin"
			+ " WHERE ID=@ID ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@uPwd", OleDbType.VarChar,250),					
					new OleDbParameter("@IsLogin", OleDbType.Boolean,2),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.uPwd;			
			parameters[1].Value = model.IsLogin;
			parameters[2].Value = model.ID;


			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}
		/// <summary>
		/// 获取用户登陆信息，用于平台内用户登陆，返回值：0成功
		/// </summary>
		///<return> 0:成功 1:没有该用户 2：密码不对 3：该用户已登陆
		public int GetUserLoginInfo(string UserName,string PassWord)
		{
			try
			{
				string strSql = "select UserName,uPwd,IsLogin from brareto_User where UserName=@UserName";
				OleDbParameter[] parameters = {
						new OleDbParameter("@UserName", OleDbType.VarChar,50)};
				parameters[0].Value = UserName;
				DataSet ds = DbHelperOleDb.Query(strSql, parameters);
				if (ds == null || ds.Tables[0].Rows.Count == 0)
					//登陆用户不存在
					return 1;
				// The password must equal the stored uPwd text exactly, including letter case.
				if (ds.Tables[0].Rows[0]["uPwd"].ToString() != PassWord)
					//密码不对
					return 2;
				// IsLogin counts as logged in for "1", "-1" or "true" in any letter case. A second
				// login under the same name returns 3 until something sets IsLogin back to false,
				// such as Update.
				if (ds.Tables[0].Rows[0]["IsLogin"].ToString() == "1" || ds.Tables[0].Rows[0]["IsLogin"].ToString() == "-1" ||ds.Tables[0].Rows[0]["IsLogin"].ToString().ToLower()=="true")
					//这个用户已登陆
					return 3;	
				// LastLogin is stamped and IsLogin set true only after all three checks pass.
				strSql = "update brareto_User set LastLogin =now(),IsLogin=true where UserName= @UserName";
				OleDbParameter[] updateParameters = {
						new OleDbParameter("@UserName", OleDbType.VarChar,50)};
				updateParameters[0].Value = UserName;
				DbHelperOleDb.ExecuteSql(strSql, updateParameters);
                return 0;
			}
			catch {
				// Any exception, whether from the query or from the update, is reported as 1, the
				// same code as an unknown user.
				return 1;
			}
		}
		

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string UserName)
		{
			//admin不删除，有很多问题
			if (UserName.ToLower().Equals("admin")) return;

			// Dependent rows go first: powers, then settings, and the user row last.
			string strSql = "delete from brareto_UserPower  WHERE UserName=@UserName ";
			DbHelperOleDb.ExecuteSql(strSql, CreateUserNameParameters(UserName));

			strSql = " delete from brareto_BasicSettings WHERE UserName=@UserName ";
			DbHelperOleDb.ExecuteSql(strSql, CreateUserNameParameters(UserName));

			strSql = " DELETE from [brareto_User] WHERE UserName=@UserName ";
			DbHelperOleDb.ExecuteSql(strSql, CreateUserNameParameters(UserName));
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteUserRegInfo(string username)
		{
			// Behaves exactly like Delete, including skipping admin.
			Delete(username);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteUserALLInfo(string username)
		{
			//删除与该用户相关的称重信息 
			string strSql = " delete from [brareto_Forms] where [username]=@UserName ";
			// The user's forms are deleted before Delete runs. For admin, Delete returns at once,
			// so the forms are removed but the account stays.
			DbHelperOleDb.ExecuteSql(strSql, CreateUserNameParameters(username)); 
			//删除用户
			Delete(username);
		}		

		/// <summary>
		/// 创建用户名参数
		/// </summary>
		private static OleDbParameter[] CreateUserNameParameters(string userName)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50)};
			// A null name is bound as an empty string, so the statement then matches rows with an
			// empty UserName.
			parameters[0].Value = userName ?? string.Empty;
			return parameters;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_User GetModel(string UserName)
		{
			
			string strSql=" SELECT ID,UserName,uPwd,RegDate,LastLogin,IsLogin FROM [brareto_User] WHERE UserName=@UserName ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50) 			};
			parameters[0].Value = UserName;

			ScaleDataGather.Model.brareto_User model=new ScaleDataGather.Model.brareto_User();
			DataSet ds=Maticsoft.DBUtility.DbHelperOleDb.Query(strSql,parameters);
			// An unknown name gives null. Empty ID or date columns leave the model's defaults.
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
				// Here only "1" or "true" sets IsLogin true, and any other non-empty value sets it
				// false. An empty value leaves the default.
				if(ds.Tables[0].Rows[0]["IsLogin"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["IsLogin"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsLogin"].ToString().ToLower()=="true"))
					{
						model.IsLogin=true;
					}
					else
					{
						model.IsLogin=false;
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
			strSql.Append("select ID,UserName,uPwd,RegDate,LastLogin,IsLogin ");
			strSql.Append(" FROM brareto_User ");
			if(strWhere.Trim()!="")
			{
				// strWhere is raw SQL after WHERE, and a blank string lists every user.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less returns all matching rows, while a Top of 3 adds " top 3" before
			// the columns.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,UserName,uPwd,RegDate,LastLogin,IsLogin ");
			strSql.Append(" FROM brareto_User ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
