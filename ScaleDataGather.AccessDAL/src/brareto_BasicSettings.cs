/*
 * Reads and writes rows of the brareto_BasicSettings table through DbHelperOleDb, using
 * parameterised SQL for single-row work and raw filter text for lists. Add and Update share
 * CreateParameters, so their values bind in a fixed order against the positional placeholders.
 * GetModel and GetModelByUserName share DataSetToModel, which turns the first result row into a
 * model or returns null. A settings row is keyed by ID and can also be found by its Username
 * column.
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
	/// 数据访问类:brareto_BasicSettings
	/// </summary>
	public class brareto_BasicSettings:Ixmsdd_BasicSettings
	{
		public brareto_BasicSettings()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// max(ID)+1 reads the next number from the table itself: with IDs 1, 2 and 5 it
			// returns 6. When the helper hands back null, 1 is returned instead.
			object obj = DbHelperOleDb.GetSingle("select max(ID)+1 from [brareto_BasicSettings]");
			return obj == null ? 1 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			string strSql = "SELECT count(*) FROM [brareto_BasicSettings] WHERE ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql, parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_BasicSettings model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_BasicSettings](");
			strSql.Append("[Company],[Alarm],[LingPath],[HighValue],[LowValue],[scaleUnitID],[FormBottom],[FormBanner],[Username],[templates_id])");
			strSql.Append(" VALUES (");
			strSql.Append("@Company,@Alarm,@LingPath,@HighValue,@LowValue,@scaleUnitID,@FormBottom,@FormBanner,@Username,@templates_id)");
			// CreateParameters is called without @ID, so its ten values line up one for one with
			// the ten placeholders above; the helper's integer result is returned as is.
			return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_BasicSettings", CreateParameters(model, false));
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_BasicSettings model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_BasicSettings] SET ");
			strSql.Append("[Company] = @Company,[Alarm] = @Alarm,[LingPath] = @LingPath,[HighValue] = @HighValue,[LowValue] = @LowValue,");
			strSql.Append("[scaleUnitID] = @scaleUnitID,[FormBottom] = @FormBottom,[FormBanner] = @FormBanner,[Username] = @Username,[templates_id] = @templates_id");
			strSql.Append(" WHERE ID=@ID ");
			// Eleven values bind here: the ten SET values in order, then @ID for the WHERE clause.
			// OleDb matches them by position, so reordering the SET list or CreateParameters would
			// put values into the wrong columns.
			DbHelperOleDb.ExecuteSql(strSql.ToString(), CreateParameters(model, true));
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			string strSql = "DELETE from [brareto_BasicSettings] WHERE ID=@ID ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_BasicSettings GetModel(int ID)
		{
			string strSql = "SELECT ID,Company,Alarm,LingPath,HighValue,LowValue,scaleUnitID,FormBottom,FormBanner,[Username],templates_id FROM [brareto_BasicSettings] WHERE ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			// Yields null when no row has this ID.
			return DataSetToModel(DbHelperOleDb.Query(strSql, parameters));
		}

		/// <summary>
		/// 根据username取得当前登陆者的信息
		/// </summary>
		public ScaleDataGather.Model.brareto_BasicSettings GetModelByUserName(string username)
		{
			string strSql = "SELECT ID,Company,Alarm,LingPath,HighValue,LowValue,scaleUnitID,FormBottom,FormBanner,[Username],templates_id FROM [brareto_BasicSettings] WHERE [Username]=@username";
			OleDbParameter[] parameters = {
					new OleDbParameter("@username", OleDbType.VarChar,50)};
			parameters[0].Value = username;
			// If several rows share the Username, only the first row returned is mapped.
			return DataSetToModel(DbHelperOleDb.Query(strSql, parameters));
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,Company,Alarm,LingPath,HighValue,LowValue,scaleUnitID,FormBottom,FormBanner,[Username],templates_id ");
			strSql.Append(" FROM brareto_BasicSettings ");
			// strWhere is appended as raw SQL after WHERE, and a blank string lists every row. It
			// must not be null, because Trim is called on it.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得服务器时间
		/// </summary>
		public DateTime GetDateTime()
		{
			// now() is evaluated by the database in the query, not by the local DateTime.Now.
			return Convert.ToDateTime(DbHelperOleDb.GetSingle(" select now() "));
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out TOP and returns every matching row; a Top of 5 adds "
			// top 5" before the column list.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,Company,Alarm,LingPath,HighValue,LowValue,scaleUnitID,FormBottom,FormBanner,[Username],templates_id ");
			strSql.Append(" FROM brareto_BasicSettings ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// An empty filedOrder leaves the row order to the database.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 字段参数(与INSERT/UPDATE的占位符同序),withID时最后加@ID
		/// </summary>
		private static OleDbParameter[] CreateParameters(ScaleDataGather.Model.brareto_BasicSettings model, bool withID)
		{
			// The order of this array is the contract with Add and Update: indexes 0 to 9 match
			// the column placeholders, and index 10 is @ID.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Company", OleDbType.VarChar,500),
					new OleDbParameter("@Alarm", OleDbType.Boolean,2),
					new OleDbParameter("@LingPath", OleDbType.VarChar,500),
					new OleDbParameter("@HighValue", OleDbType.VarChar,25),
					new OleDbParameter("@LowValue", OleDbType.VarChar,25),
					new OleDbParameter("@scaleUnitID", OleDbType.Integer,4),
					new OleDbParameter("@FormBottom", OleDbType.VarChar,200),
					new OleDbParameter("@FormBanner", OleDbType.VarChar,200),
					new OleDbParameter("@Username", OleDbType.VarChar,50),
					new OleDbParameter("@templates_id", OleDbType.Integer,4),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.Company;
			parameters[1].Value = model.Alarm;
			parameters[2].Value = model.LingPath;
			parameters[3].Value = model.HighValue;
			parameters[4].Value = model.LowValue;
			parameters[5].Value = model.ScaleUnitID;
			parameters[6].Value = model.FormBottom;
			parameters[7].Value = model.FormBanner;
			parameters[8].Value = model.Username;
			parameters[9].Value = model.Templates_id;
			parameters[10].Value = model.ID;
			if(!withID)
			{
				// Resizing to 10 drops the last element, @ID, because the INSERT has no WHERE
				// clause.
				Array.Resize(ref parameters, 10);
			}
			return parameters;
		}

		/// <summary>
		/// 第一行转为对象实体,没有行时返回null
		/// </summary>
		private static ScaleDataGather.Model.brareto_BasicSettings DataSetToModel(DataSet ds)
		{
			// Only the first table and its first row are read. An empty result gives null, not an
			// empty model.
			if(ds.Tables[0].Rows.Count==0)
			{
				return null;
			}
			DataRow row = ds.Tables[0].Rows[0];
			ScaleDataGather.Model.brareto_BasicSettings model=new ScaleDataGather.Model.brareto_BasicSettings();
			// ID is parsed without an empty check, so every row read here is expected to have one.
			model.ID=int.Parse(row["ID"].ToString());
			model.Company=row["Company"].ToString();
			// Alarm is true for "1" or for "true" in any letter case. Any other text, including an
			// empty value, gives false.
			model.Alarm=(row["Alarm"].ToString()=="1")||(row["Alarm"].ToString().ToLower()=="true");
			model.LingPath=row["LingPath"].ToString();
			model.HighValue=row["HighValue"].ToString();
			model.LowValue=row["LowValue"].ToString();
			// An empty scaleUnitID or templates_id leaves the model's property at its default.
			if(row["scaleUnitID"].ToString()!="")
			{
				model.ScaleUnitID=int.Parse(row["scaleUnitID"].ToString());
			}
			if(row["templates_id"].ToString()!="")
			{
				model.Templates_id=int.Parse(row["templates_id"].ToString());
			}
			model.FormBottom=row["FormBottom"].ToString();
			model.FormBanner=row["FormBanner"].ToString();
			model.Username=row["Username"].ToString();
			return model;
		}
		#endregion  BasicMethod
	}
}
