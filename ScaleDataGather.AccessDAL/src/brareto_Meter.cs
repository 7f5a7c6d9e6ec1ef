/*
 * Reads and writes rows of the brareto_Meter table in an Access database through DbHelperOleDb,
 * mapping them to and from the brareto_Meter model. Add and Update build SQL whose placeholders
 * come in one fixed order and take their values from CreateParameters, which lines up the model's
 * fields in that same order. GetModel turns one row into a model, and the two GetList overloads
 * return raw DataSets for a caller-supplied filter.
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
	/// 数据访问类:brareto_Meter
	/// </summary>
	public class brareto_Meter:Ixmsdd_Meter
	{
		public brareto_Meter()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// Asks for one past the highest MeterID; when GetSingle hands back null the method
			// returns 1 instead.
			object obj = DbHelperOleDb.GetSingle("select max(MeterID)+1 from [brareto_Meter]");
			return obj == null ? 1 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MeterID)
		{
			string strSql = "SELECT count(*) FROM [brareto_Meter] WHERE MeterID=@MeterID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterID", OleDbType.Integer,4)};
			parameters[0].Value = MeterID;
			return DbHelperOleDb.Exists(strSql, parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Meter model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_Meter](");
			strSql.Append("[MeterTypeID],[MeterModel],[Port],[Baudrate],[StopBit],[Parity],[DataBit],[ImagePath],[UpdateTime])");
			strSql.Append(" VALUES (");
			strSql.Append("@MeterTypeID,@MeterModel,@Port,@Baudrate,@StopBit,@Parity,@DataBit,@ImagePath,@UpdateTime)");
			// CreateParameters is called without the ID, so only the nine field values are sent,
			// one per placeholder; MeterID is not in the column list, so the database assigns it.
			return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_Meter", CreateParameters(model, false));
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Meter model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_Meter] SET ");
			strSql.Append("[MeterTypeID] = @MeterTypeID,[MeterModel] = @MeterModel,[Port] = @Port,[Baudrate] = @Baudrate,[StopBit] = @StopBit,");
			strSql.Append("[Parity] = @Parity,[DataBit] = @DataBit,[ImagePath] = @ImagePath,[UpdateTime] = @UpdateTime");
			strSql.Append(" WHERE MeterID=@MeterID ");
			// OLE DB binds parameters by position, not by name, so the nine SET placeholders take
			// entries 0 to 8 and the WHERE placeholder takes the tenth, which is why @MeterID must
			// stay last.
			DbHelperOleDb.ExecuteSql(strSql.ToString(), CreateParameters(model, true));
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int MeterID)
		{
			string strSql = "DELETE from [brareto_Meter] WHERE MeterID=@MeterID ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterID", OleDbType.Integer,4)};
			parameters[0].Value = MeterID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Meter GetModel(int MeterID)
		{
			string strSql = "SELECT MeterID,MeterTypeID,MeterModel,Port,Baudrate,StopBit,Parity,DataBit,ImagePath,UpdateTime FROM [brareto_Meter] WHERE MeterID=@MeterID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterID", OleDbType.Integer,4)};
			parameters[0].Value = MeterID;
			DataSet ds = DbHelperOleDb.Query(strSql, parameters);
			if(ds.Tables[0].Rows.Count==0)
			{
				return null;
			}
			DataRow row = ds.Tables[0].Rows[0];
			ScaleDataGather.Model.brareto_Meter model=new ScaleDataGather.Model.brareto_Meter();
			model.MeterID=int.Parse(row["MeterID"].ToString());
			// A database null becomes an empty string through ToString, so each nullable column is
			// tested for "" before parsing and otherwise keeps the model's default; MeterID is
			// parsed without a check because the row was found by it.
			if(row["MeterTypeID"].ToString()!="")
			{
				model.MeterTypeID=int.Parse(row["MeterTypeID"].ToString());
			}
			model.MeterModel=row["MeterModel"].ToString();
			model.Port=row["Port"].ToString();
			if(row["Baudrate"].ToString()!="")
			{
				model.Baudrate=int.Parse(row["Baudrate"].ToString());
			}
			if(row["StopBit"].ToString()!="")
			{
				model.StopBit=int.Parse(row["StopBit"].ToString());
			}
			model.Parity=row["Parity"].ToString();
			if(row["DataBit"].ToString()!="")
			{
				model.DataBit=int.Parse(row["DataBit"].ToString());
			}
			model.ImagePath=row["ImagePath"].ToString();
			if(row["UpdateTime"].ToString()!="")
			{
				model.UpdateTime=Convert.ToDateTime(row["UpdateTime"]);
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select MeterID,MeterTypeID,MeterModel,Port,Baudrate,StopBit,Parity,DataBit,ImagePath,UpdateTime ");
			strSql.Append(" FROM brareto_Meter ");
			// strWhere goes in as raw SQL after "where"; a blank or whitespace-only filter returns
			// every row, and a null filter throws on Trim.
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
			// A Top of zero or less adds no TOP clause and all rows come back; Top 5 gives "select
			// top 5 MeterID,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" MeterID,MeterTypeID,MeterModel,Port,Baudrate,StopBit,Parity,DataBit,ImagePath,UpdateTime ");
			strSql.Append(" FROM brareto_Meter ");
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

		/// <summary>
		/// 字段参数(与INSERT/UPDATE的占位符同序),withID时最后加@MeterID
		/// </summary>
		private static OleDbParameter[] CreateParameters(ScaleDataGather.Model.brareto_Meter model, bool withID)
		{
			// The order of this array must match the placeholder order in both Add and Update;
			// moving one entry shifts every later value into the wrong column.
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterTypeID", OleDbType.Integer,4),
					new OleDbParameter("@MeterModel", OleDbType.VarChar,200),
					new OleDbParameter("@Port", OleDbType.VarChar,50),
					new OleDbParameter("@Baudrate", OleDbType.Integer,4),
					new OleDbParameter("@StopBit", OleDbType.Integer,4),
					new OleDbParameter("@Parity", OleDbType.VarChar,50),
					new OleDbParameter("@DataBit", OleDbType.Integer,4),
					new OleDbParameter("@ImagePath", OleDbType.VarChar,500),
					new OleDbParameter("@UpdateTime", OleDbType.Date),
					new OleDbParameter("@MeterID", OleDbType.Integer,4)};
			parameters[0].Value = model.MeterTypeID;
			parameters[1].Value = model.MeterModel;
			parameters[2].Value = model.Port;
			parameters[3].Value = model.Baudrate;
			parameters[4].Value = model.StopBit;
			parameters[5].Value = model.Parity;
			parameters[6].Value = model.DataBit;
			parameters[7].Value = model.ImagePath;
			parameters[8].Value = model.UpdateTime;
			parameters[9].Value = model.MeterID;
			if(!withID)
			{
				// For Add, resizing to 9 drops index 9 (@MeterID) and keeps the nine INSERT
				// values; for Update all ten stay.
				Array.Resize(ref parameters, 9);
			}
			return parameters;
		}
		#endregion  BasicMethod
	}
}
