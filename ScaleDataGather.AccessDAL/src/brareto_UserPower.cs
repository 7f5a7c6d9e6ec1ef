/*
 * Reads and writes rows of the brareto_UserPower table in an Access database through
 * DbHelperOleDb, each row tying a user name to a PopedomID with an active flag and an update time.
 * InsertOrUpdate first tries an UPDATE keyed on the user name and PopedomID pair and calls Add
 * only when that changes no rows, so saving the same pair again updates it instead of adding
 * another row. Exists, Update, Delete and GetModel work on the numeric ID, while the GetList
 * overloads return raw DataSets for a caller-supplied filter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
using ScaleDataGather.IDAL;
namespace ScaleDataGather.AccessDAL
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
			// Asks for one past the highest ID; when GetSingle hands back null the method returns
			// 1 instead.
			object obj = DbHelperOleDb.GetSingle("select max(ID)+1 from [brareto_UserPower]");
			return obj == null ? 1 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			string strSql = "SELECT count(*) FROM [brareto_UserPower] WHERE ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql, parameters);
		}

		/// <summary>
		/// 有(UserName,PopedomID)的记录就更新,没有就增加
		/// </summary>
		public void InsertOrUpdate(ScaleDataGather.Model.brareto_UserPower model)
		{
			string strSql = "UPDATE [brareto_UserPower] SET [UpdateTime] = @UpdateTime,[IsActive] = @IsActive WHERE UserName=@UserName and PopedomID=@PopedomID";
			// The parameters follow the statement's placeholder order, the two SET values first
			// and the two WHERE keys after, because OLE DB binds by position.
			OleDbParameter[] parameters = {
					new OleDbParameter("@UpdateTime", OleDbType.Date),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2),
					new OleDbParameter("@UserName", OleDbType.VarChar,50),
					new OleDbParameter("@PopedomID", OleDbType.Integer,4)};
			parameters[0].Value = model.UpdateTime;
			parameters[1].Value = model.IsActive;
			parameters[2].Value = model.UserName;
			parameters[3].Value = model.PopedomID;
			// A result of zero is taken to mean there is no row for this user and PopedomID yet,
			// so the model is inserted; the new row's ID is not passed back to the caller.
			if(DbHelperOleDb.ExecuteSql(strSql, parameters)==0)
			{
				Add(model);
			}
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_UserPower model)
		{
			// ID is not in the column list, so the database assigns it; the four parameters below
			// must stay in the placeholders' order.
			string strSql = "INSERT INTO [brareto_UserPower]([UserName],[PopedomID],[UpdateTime],[IsActive]) VALUES (@UserName,@PopedomID,@UpdateTime,@IsActive)";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50),
					new OleDbParameter("@PopedomID", OleDbType.Integer,4),
					new OleDbParameter("@UpdateTime", OleDbType.Date),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2)};
			parameters[0].Value = model.UserName;
			parameters[1].Value = model.PopedomID;
			parameters[2].Value = model.UpdateTime;
			parameters[3].Value = model.IsActive;
			return DbHelperOleDb.InsertSqlTranIdentity(strSql, "brareto_UserPower", parameters);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_UserPower model)
		{
			string strSql = "UPDATE [brareto_UserPower] SET [UserName] = @UserName,[PopedomID] = @PopedomID,[UpdateTime] = @UpdateTime,[IsActive] = @IsActive WHERE ID=@ID";
			// @ID is created last because its placeholder comes last in the statement.
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50),
					new OleDbParameter("@PopedomID", OleDbType.Integer,4),
					new OleDbParameter("@UpdateTime", OleDbType.Date),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.UserName;
			parameters[1].Value = model.PopedomID;
			parameters[2].Value = model.UpdateTime;
			parameters[3].Value = model.IsActive;
			parameters[4].Value = model.ID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			string strSql = "DELETE from [brareto_UserPower] WHERE ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_UserPower GetModel(int ID)
		{
			string strSql = "SELECT ID,UserName,PopedomID,UpdateTime,IsActive FROM [brareto_UserPower] WHERE ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql, parameters);
			// No matching row yields null rather than an empty model.
			if(ds.Tables[0].Rows.Count==0)
			{
				return null;
			}
			DataRow row = ds.Tables[0].Rows[0];
			ScaleDataGather.Model.brareto_UserPower model=new ScaleDataGather.Model.brareto_UserPower();
			model.ID=int.Parse(row["ID"].ToString());
			model.UserName=row["UserName"].ToString();
			if(row["PopedomID"].ToString()!="")
			{
				model.PopedomID=int.Parse(row["PopedomID"].ToString());
			}
			if(row["UpdateTime"].ToString()!="")
			{
				model.UpdateTime=Convert.ToDateTime(row["UpdateTime"]);
			}
			// IsActive is true only for "1" or a case-insensitive "true"; a null column becomes ""
			// and reads as false, as does any other text.
			model.IsActive=(row["IsActive"].ToString()=="1")||(row["IsActive"].ToString().ToLower()=="true");
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,UserName,PopedomID,UpdateTime,IsActive ");
			strSql.Append(" FROM brareto_UserPower ");
			// strWhere goes in as raw SQL after "where"; a blank filter returns every row, and a
			// null one throws on Trim.
			if(strWhere.Trim()!="")
			{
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
			// A Top of zero or less adds no TOP clause, so every matching row is returned.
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
			// A blank filedOrder leaves the rows unordered.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
