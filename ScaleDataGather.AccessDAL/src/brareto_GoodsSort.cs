/*
 * Reads and writes rows of the brareto_GoodsSort table in an Access database through
 * DbHelperOleDb, mapping them to and from the goods-sort model. The single-row methods bind values
 * as OleDb parameters. The two list methods paste caller text into the SQL and return the raw
 * DataSet. Add stamps CreateDate with the database's now(), but Update writes back whatever
 * CreateDate the model carries, so an update should start from a model filled by GetModel.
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
	/// 数据访问类:brareto_GoodsSort
	/// </summary>
	public class brareto_GoodsSort:Ixmsdd_GoodsSort
	{
		public brareto_GoodsSort()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SortID)
		{
			string strSql="SELECT count(*) FROM [brareto_GoodsSort] WHERE SortID=@SortID ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4)			};
			parameters[0].Value = SortID;

			return Maticsoft.DBUtility.DbHelperOleDb.Exists(strSql,parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_GoodsSort model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_GoodsSort](");
			strSql.Append(" [SortDesc],[IsActive],[CreateDate] )");
			strSql.Append("VALUES(");
            strSql.Append(" @SortDesc,@IsActive,now())");
            // SortID is not in the column list, so the database supplies it. The int returned is
            // whatever InsertSqlTranIdentity reports for this insert when given the table name.
            OleDbParameter[] parameters = {
					new OleDbParameter("@SortDesc", OleDbType.VarChar,500),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2)};
			parameters[0].Value = model.SortDesc;
			parameters[1].Value = model.IsActive;
			return Maticsoft.DBUtility.DbHelperOleDb.InsertSqlTranIdentity( strSql.ToString(),"brareto_GoodsSort",parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_GoodsSort model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" UPDATE [brareto_GoodsSort] SET ");
			strSql.Append("[SortDesc] = @SortDesc,");
			strSql.Append("[IsActive] = @IsActive,");
			strSql.Append("[CreateDate] = @CreateDate ");
			strSql.Append(" WHERE SortID=@SortID");
			// The OleDb provider binds parameters by position, not by name, so this array must
			// keep the placeholder order: SortDesc, IsActive, CreateDate, then SortID.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortDesc", OleDbType.VarChar,250),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2),
					new OleDbParameter("@CreateDate", OleDbType.Date),
					new OleDbParameter("@SortID", OleDbType.Integer,4)};
			parameters[0].Value = model.SortDesc;
			parameters[1].Value = model.IsActive;
			parameters[2].Value = model.CreateDate;
			parameters[3].Value = model.SortID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SortID)
		{
			
			string strSql="DELETE from [brareto_GoodsSort] WHERE SortID=@SortID ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4)			};
			parameters[0].Value = SortID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_GoodsSort GetModel(int SortID)
		{
			
			string strSql="SELECT SortID,SortDesc,IsActive,CreateDate FROM [brareto_GoodsSort] WHERE SortID=@SortID ";
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4)			};
			parameters[0].Value = SortID;

			ScaleDataGather.Model.brareto_GoodsSort model=new ScaleDataGather.Model.brareto_GoodsSort();
			DataSet ds=Maticsoft.DBUtility.DbHelperOleDb.Query(strSql,parameters);
			// No matching row gives null rather than an empty model. A database null becomes an
			// empty string through ToString, so each guarded field keeps its default when its
			// column is null.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["SortID"].ToString()!="")
				{
					model.SortID=int.Parse(ds.Tables[0].Rows[0]["SortID"].ToString());
				}
				model.SortDesc=ds.Tables[0].Rows[0]["SortDesc"].ToString();
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					// Accepts a numeric or a textual boolean: "1" or "True" in any case gives
					// true, and any other non-empty value, such as "0", gives false.
					if((ds.Tables[0].Rows[0]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsActive"].ToString().ToLower()=="true"))
					{
						model.IsActive=true;
					}
					else
					{
						model.IsActive=false;
					}
				}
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
			strSql.Append("select SortID,SortDesc,IsActive,CreateDate ");
			strSql.Append(" FROM brareto_GoodsSort ");
			// strWhere must not be null. A blank or whitespace-only value drops the WHERE clause
			// and returns every row.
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
			// A Top of zero or less leaves out TOP. filedOrder is always appended, so it must name
			// a column. For example, Top=5, strWhere "IsActive=1" and filedOrder "SortID desc"
			// return the five highest SortIDs among active rows.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" SortID,SortDesc,IsActive,CreateDate ");
			strSql.Append(" FROM brareto_GoodsSort ");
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
