/*
 * Provides insert, read, update, delete and list access to the brareto_MeterType table in Access
 * via DbHelperOleDb, converting rows to the meter-type model. Parameterised statements handle the
 * single-row methods. The GetList variants build SQL from caller-supplied filter and order text. A
 * record's ID comes from the database on insert, and its CreateDate is set to now() there but
 * replaced by the model's value on every Update.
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
	/// 数据访问类:brareto_MeterType
	/// </summary>
	public class brareto_MeterType:Ixmsdd_MeterType
	{
		public brareto_MeterType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MeterTypeID)
		{
			string sql="SELECT count(*) FROM [brareto_MeterType] WHERE MeterTypeID=@MeterTypeID ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterTypeID", OleDbType.Integer,4)			};
			parameters[0].Value = MeterTypeID;

			return Maticsoft.DBUtility.DbHelperOleDb.Exists(sql,parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_MeterType model)
		{
			// Only MeterTypeDesc is bound. MeterTypeID is left to the database and CreateDate is
			// filled by now(), so any ID or date already on the model is ignored here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_MeterType]( ");
			strSql.Append(" [MeterTypeDesc],[CreateDate])");
			strSql.Append("VALUES(");
            strSql.Append(" @MeterTypeDesc,now() )");

            OleDbParameter[] parameters = {
					new OleDbParameter("@MeterTypeDesc", OleDbType.VarChar,50)};
			parameters[0].Value = model.MeterTypeDesc;			
			return Maticsoft.DBUtility.DbHelperOleDb.InsertSqlTranIdentity( strSql.ToString(),"brareto_MeterType", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_MeterType model)
		{
			string strSql="UPDATE [brareto_MeterType] SET "
			+"[MeterTypeDesc] = @MeterTypeDesc,"
			+"[CreateDate] =@CreateDate"
			+" WHERE MeterTypeID=@MeterTypeID ";
			// OleDb binds by position, so this order must match the SQL: description, date, then
			// the ID used in the WHERE clause.
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterTypeDesc", OleDbType.VarChar,50),
					new OleDbParameter("@CreateDate", OleDbType.Date),
					new OleDbParameter("@MeterTypeID", OleDbType.Integer,4)};
			parameters[0].Value = model.MeterTypeDesc;
			parameters[1].Value = model.CreateDate;
			parameters[2].Value = model.MeterTypeID;

			DbHelperOleDb.ExecuteSql(strSql,parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int MeterTypeID)
		{
			
			string strSql="DELETE from [brareto_MeterType] WHERE MeterTypeID=@MeterTypeID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterTypeID", OleDbType.Integer,4)			};
			parameters[0].Value = MeterTypeID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_MeterType GetModel(int MeterTypeID)
		{
			
			string strSql="SELECT MeterTypeID,MeterTypeDesc,CreateDate FROM [brareto_MeterType] WHERE MeterTypeID=@MeterTypeID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterTypeID", OleDbType.Integer,4)			};
			parameters[0].Value = MeterTypeID;

			ScaleDataGather.Model.brareto_MeterType model=new ScaleDataGather.Model.brareto_MeterType();
			DataSet ds=Maticsoft.DBUtility.DbHelperOleDb.Query(strSql,parameters);
			// An unknown ID returns null. Columns that come back as database null read as an empty
			// string and leave the model's default in place, instead of reaching int.Parse or
			// Convert.ToDateTime.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["MeterTypeID"].ToString()!="")
				{
					model.MeterTypeID=int.Parse(ds.Tables[0].Rows[0]["MeterTypeID"].ToString());
				}
				model.MeterTypeDesc=ds.Tables[0].Rows[0]["MeterTypeDesc"].ToString();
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
			strSql.Append("select MeterTypeID,MeterTypeDesc,CreateDate ");
			strSql.Append(" FROM brareto_MeterType ");
			// A blank strWhere such as "  " trims to empty and lists the whole table. Any other
			// value is appended after WHERE exactly as given.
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
			// With Top=10, strWhere "" and filedOrder "CreateDate desc", the query returns the ten
			// most recent meter types. A Top of 0 returns all rows in that order. filedOrder
			// cannot be empty because ORDER BY is always emitted.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" MeterTypeID,MeterTypeDesc,CreateDate ");
			strSql.Append(" FROM brareto_MeterType ");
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
