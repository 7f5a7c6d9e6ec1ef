/*
 * Stores and reads label elements in the brareto_Lable table. Each row holds a position (lableX,
 * lableY), font settings, four style flags and a mapping text, and is tied to another row through
 * t_id. Add inserts one element, DeleteByTemplatesID removes every element that shares a t_id,
 * GetModel loads one element by id, and GetList returns the matching rows as a DataSet. All work
 * goes through DbHelperOleDb, with values bound as parameters except for GetList's filter text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
using ScaleDataGather.Model;
using ScaleDataGather.IDAL;

namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_Lable
	/// </summary>
	public partial class brareto_Lable:Ixmsdd_Lable
	{
		public brareto_Lable()
		{}
		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Lable model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO [brareto_Lable](");
			strSql.Append("[t_id],[lableX],[lableY],[fontFamily],[underline],[strikeout],[bold],[italic],[fontSize],[mapping])");

			strSql.Append(" VALUES (");
			strSql.Append("@t_id,@lableX,@lableY,@fontFamily,@underline,@strikeout,@bold,@italic,@fontSize,@mapping)");
			// The ten parameters are bound by position, so their order must match both the column
			// list and the VALUES list above. The id column is not written.
			OleDbParameter[] parameters = {
					new OleDbParameter("@t_id", OleDbType.Integer,4),
					new OleDbParameter("@lableX", OleDbType.Integer,4),
					new OleDbParameter("@lableY", OleDbType.Integer,4),
					new OleDbParameter("@fontFamily", OleDbType.VarChar,200),
					new OleDbParameter("@underline", OleDbType.Boolean,2),
					new OleDbParameter("@strikeout", OleDbType.Boolean,2),
					new OleDbParameter("@bold", OleDbType.Boolean,2),
					new OleDbParameter("@italic", OleDbType.Boolean,2),
					new OleDbParameter("@fontSize", OleDbType.Decimal,5),
					new OleDbParameter("@mapping", OleDbType.VarChar,50)};
			parameters[0].Value = model.t_id;
			parameters[1].Value = model.lableX;
			parameters[2].Value = model.lableY;
			parameters[3].Value = model.fontFamily;
			parameters[4].Value = model.underline;
			parameters[5].Value = model.strikeout;
			parameters[6].Value = model.bold;
			parameters[7].Value = model.italic;
			parameters[8].Value = model.fontSize;
			parameters[9].Value = model.mapping;

            // The helper's int result is returned to the caller as it is.
            return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_Lable", parameters);
		}

		/// <summary>
		/// 根据标签样式ID删除标签
		/// </summary>
		public void DeleteByTemplatesID(int id)
		{
			// Removes every row whose t_id equals the argument, whether there are none, one or
			// many.
			string strSql = "DELETE FROM [brareto_Lable] WHERE [t_id]=@id";
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4)};
			parameters[0].Value = id;

			DbHelperOleDb.ExecuteSql(strSql,parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Lable GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Because of select *, the code below depends on column names rather than column
			// order; a renamed column makes the row indexer throw.
			strSql.Append("select * from [brareto_Lable] where id=@id");
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4)};
			parameters[0].Value = id;

			ScaleDataGather.Model.brareto_Lable model=new ScaleDataGather.Model.brareto_Lable();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// An empty string here means the column was DBNull, and the field keeps the value
				// the new model started with.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t_id"].ToString()!="")
				{
					model.t_id=int.Parse(ds.Tables[0].Rows[0]["t_id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["lableX"].ToString()!="")
				{
					model.lableX=int.Parse(ds.Tables[0].Rows[0]["lableX"].ToString());
				}
				if(ds.Tables[0].Rows[0]["lableY"].ToString()!="")
				{
					model.lableY=int.Parse(ds.Tables[0].Rows[0]["lableY"].ToString());
				}
				model.fontFamily=ds.Tables[0].Rows[0]["fontFamily"].ToString();
				if(ds.Tables[0].Rows[0]["underline"].ToString()!="")
				{
					// A flag is true when its text is "1" or any casing of "true", so a bool
					// column's "True" counts. Other non-empty text, such as "0" or "False", gives
					// false.
					if((ds.Tables[0].Rows[0]["underline"].ToString()=="1")||(ds.Tables[0].Rows[0]["underline"].ToString().ToLower()=="true"))
					{
						model.underline=true;
					}
					else
					{
						model.underline=false;
					}
				}
				if(ds.Tables[0].Rows[0]["strikeout"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["strikeout"].ToString()=="1")||(ds.Tables[0].Rows[0]["strikeout"].ToString().ToLower()=="true"))
					{
						model.strikeout=true;
					}
					else
					{
						model.strikeout=false;
					}
				}
				if(ds.Tables[0].Rows[0]["bold"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["bold"].ToString()=="1")||(ds.Tables[0].Rows[0]["bold"].ToString().ToLower()=="true"))
					{
						model.bold=true;
					}
					else
					{
						model.bold=false;
					}
				}
				if(ds.Tables[0].Rows[0]["italic"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["italic"].ToString()=="1")||(ds.Tables[0].Rows[0]["italic"].ToString().ToLower()=="true"))
					{
						model.italic=true;
					}
					else
					{
						model.italic=false;
					}
				}
				if(ds.Tables[0].Rows[0]["fontSize"].ToString()!="")
				{
					// Both ToString and decimal.Parse use the current culture, so a stored 10.5 is
					// read back as 10.5 whenever the two share the same settings.
					model.fontSize=decimal.Parse(ds.Tables[0].Rows[0]["fontSize"].ToString());
				}
				// fontFamily and mapping are copied even when empty, so DBNull becomes "" rather
				// than null.
				model.mapping=ds.Tables[0].Rows[0]["mapping"].ToString();
				return model;
			}
			else
			{
				// Null means no row has this id, and callers must check for it before using the
				// model.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,t_id,lableX,lableY,fontFamily,underline,strikeout,bold,italic,fontSize,mapping ");
			strSql.Append(" FROM brareto_Lable ");
			// strWhere must not be null, since Trim is called on it. Blank text returns every row,
			// and no sort order is applied.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  Method
	}
}
