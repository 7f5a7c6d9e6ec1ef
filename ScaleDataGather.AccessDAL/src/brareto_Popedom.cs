/*
 * Manages permission entries in brareto_Popedom, addressing them by PopedomID, with all statements
 * run through DbHelperOleDb. Add is the only method that writes to more than one table. After
 * inserting the entry, it gives every user in brareto_User a brareto_UserPower row for that entry,
 * then switches that row on for the user named admin. Update, Delete, GetModel and the GetList
 * overloads touch only brareto_Popedom.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
using ScaleDataGather.Model;
namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_Popedom
	/// </summary>
	public partial class brareto_Popedom:ScaleDataGather.IDAL.Ixmsdd_Popedom
	{
		/// <summary>
		/// Data access for permission entries; each entry is linked to users through
		/// brareto_UserPower.
		/// </summary>
		public brareto_Popedom()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PopedomID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(*) FROM [brareto_Popedom] ");
			strSql.Append(" WHERE PopedomID=@PopedomID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PopedomID", OleDbType.Integer,4)			};
			parameters[0].Value = PopedomID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Popedom model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO [brareto_Popedom](");
			strSql.Append("[PopedomDesc],[CreateDate] )");
			strSql.Append(" VALUES (");
			strSql.Append("@PopedomDesc,now())");
			// CreateDate is not bound; the VALUES list fills it with now() at insert time.
			OleDbParameter[] parameters = {
					new OleDbParameter("@PopedomDesc", OleDbType.VarChar,100)};
			parameters[0].Value = model.PopedomDesc;
            // The helper's int result is used as the new entry's PopedomID and is concatenated
            // into the two statements that follow.
            int PopedomID = DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_Popedom", parameters);
			// This writes one inactive row per user. For example, with three users and PopedomID 7
			// it inserts three rows carrying 7, each with IsActive 0.
			strSql = new StringBuilder("insert into brareto_UserPower(UserName,PopedomID,UpdateTime,IsActive) select UserName,"+PopedomID+",now(),0 from brareto_User");
			DbHelperOleDb.ExecuteSql(strSql.ToString());
			// This must run after the insert above because it only updates an existing row. If no
			// user is named admin, nothing changes and the entry stays inactive for everyone.
			strSql = new StringBuilder("update brareto_UserPower set IsActive=true where UserName='admin' and PopedomID =" + PopedomID);
			DbHelperOleDb.ExecuteSql(strSql.ToString());
            return PopedomID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Popedom model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_Popedom] SET ");
			// Unlike Add, this takes CreateDate from the model rather than from now().
			strSql.Append("[PopedomDesc] = @PopedomDesc,[CreateDate] = @CreateDate");
			strSql.Append(" WHERE PopedomID=@PopedomID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PopedomDesc", OleDbType.VarChar,100),
					new OleDbParameter("@CreateDate", OleDbType.Date),
					new OleDbParameter("@PopedomID", OleDbType.Integer,4)};
			parameters[0].Value = model.PopedomDesc;
			parameters[1].Value = model.CreateDate;
			parameters[2].Value = model.PopedomID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int PopedomID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE from [brareto_Popedom] ");
			strSql.Append(" WHERE PopedomID=@PopedomID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PopedomID", OleDbType.Integer,4)			};
			parameters[0].Value = PopedomID;

			// Only the brareto_Popedom row is removed; brareto_UserPower rows carrying this
			// PopedomID are not touched here.
			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Popedom GetModel(int PopedomID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT PopedomID,PopedomDesc,CreateDate ");
			strSql.Append(" FROM [brareto_Popedom] ");
			strSql.Append(" WHERE PopedomID=@PopedomID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PopedomID", OleDbType.Integer,4)			};
			parameters[0].Value = PopedomID;

			ScaleDataGather.Model.brareto_Popedom model=new ScaleDataGather.Model.brareto_Popedom();
			// The first row of the first table is used, and null is returned when no entry has
			// this PopedomID.
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["PopedomID"].ToString()!="")
				{
					model.PopedomID=int.Parse(ds.Tables[0].Rows[0]["PopedomID"].ToString());
				}
				model.PopedomDesc=ds.Tables[0].Rows[0]["PopedomDesc"].ToString();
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
		public DataSet  GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select PopedomID,PopedomDesc,CreateDate ");
			strSql.Append(" FROM brareto_Popedom ");
			// Blank strWhere returns every entry, and a null strWhere throws from Trim.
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
			// With Top=10 the SQL begins "select  top 10 PopedomID,...", and a Top of 0 or less
			// returns all matching rows. filedOrder is appended as it stands, so it must name a
			// column.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" PopedomID,PopedomDesc,CreateDate ");
			strSql.Append(" FROM brareto_Popedom ");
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
