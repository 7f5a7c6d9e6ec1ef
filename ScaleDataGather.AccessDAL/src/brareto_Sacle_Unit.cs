/*
 * Reads and writes scale units in brareto_Sacle_Unit, keyed by UnitID, with a description and a
 * creation date. Every single-row method binds parameterised SQL through DbHelperOleDb. GetModel
 * maps one row by hand, and GetList returns a DataSet filtered by raw text.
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
			// max(UnitID)+1 gives the next number from the table: with UnitIDs 1 to 3 it returns
			// 4. A null result from the helper gives 1.
			object obj = DbHelperOleDb.GetSingle("select max(UnitID)+1 from [brareto_Sacle_Unit]");
			return obj == null ? 1 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int UnitID)
		{
			string strSql = "SELECT count(*) FROM [brareto_Sacle_Unit] WHERE UnitID=@UnitID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UnitID", OleDbType.Integer,4)};
			parameters[0].Value = UnitID;
			return DbHelperOleDb.Exists(strSql, parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Sacle_Unit model)
		{
			string strSql = "INSERT INTO [brareto_Sacle_Unit]([UnitDesc],[CreateDate]) VALUES (@UnitDesc,@CreateDate)";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UnitDesc", OleDbType.VarChar,50),
					new OleDbParameter("@CreateDate", OleDbType.Date)};
			parameters[0].Value = model.UnitDesc;
			parameters[1].Value = model.CreateDate;
			// UnitID is left to the table, and the helper's integer result is returned.
			return DbHelperOleDb.InsertSqlTranIdentity(strSql, "brareto_Sacle_Unit", parameters);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Sacle_Unit model)
		{
			// The values bind by position, so @UnitID must stay last to match the WHERE clause
			// after the two SET values.
			string strSql = "UPDATE [brareto_Sacle_Unit] SET [UnitDesc] = @UnitDesc,[CreateDate] = @CreateDate WHERE UnitID=@UnitID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UnitDesc", OleDbType.VarChar,50),
					new OleDbParameter("@CreateDate", OleDbType.Date),
					new OleDbParameter("@UnitID", OleDbType.Integer,4)};
			parameters[0].Value = model.UnitDesc;
			parameters[1].Value = model.CreateDate;
			parameters[2].Value = model.UnitID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int UnitID)
		{
			string strSql = "DELETE from [brareto_Sacle_Unit] WHERE UnitID=@UnitID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UnitID", OleDbType.Integer,4)};
			parameters[0].Value = UnitID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Sacle_Unit GetModel(int UnitID)
		{
			string strSql = "SELECT UnitID,UnitDesc,CreateDate FROM [brareto_Sacle_Unit] WHERE UnitID=@UnitID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UnitID", OleDbType.Integer,4)};
			parameters[0].Value = UnitID;
			DataSet ds = DbHelperOleDb.Query(strSql, parameters);
			// An unknown UnitID gives null.
			if(ds.Tables[0].Rows.Count==0)
			{
				return null;
			}
			ScaleDataGather.Model.brareto_Sacle_Unit model=new ScaleDataGather.Model.brareto_Sacle_Unit();
			// UnitID is parsed without a check. CreateDate is set only when its text is non-empty,
			// and otherwise keeps its default.
			model.UnitID=int.Parse(ds.Tables[0].Rows[0]["UnitID"].ToString());
			model.UnitDesc=ds.Tables[0].Rows[0]["UnitDesc"].ToString();
			if(ds.Tables[0].Rows[0]["CreateDate"].ToString()!="")
			{
				model.CreateDate=Convert.ToDateTime(ds.Tables[0].Rows[0]["CreateDate"]);
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select UnitID,UnitDesc,CreateDate ");
			strSql.Append(" FROM brareto_Sacle_Unit ");
			// strWhere is raw SQL after WHERE. A blank string lists every unit, and a null one
			// throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
