/*
 * Stores label templates in brareto_templates: sizes, barcode size and position values, barcode
 * type, two flag columns, and a cutline value held as a byte array. Add and Update write all
 * twelve data columns through positional OleDbParameter arrays. GetModel rebuilds one template by
 * id, and GetList returns rows that match a caller's filter. Delete is the only method that also
 * writes to brareto_Lable, and it clears those rows before the template row.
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
	/// 数据访问类:brareto_templates
	/// </summary>
	public partial class brareto_templates:ScaleDataGather.IDAL.Ixmsdd_templates
	{
		/// <summary>
		/// Data access for label templates; a template's text elements live in brareto_Lable keyed
		/// by t_id.
		/// </summary>
		public brareto_templates()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_templates model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO [brareto_templates](");
			strSql.Append(" [tmpName],[sizeX],[sizeY],[barCodeSizeX],[barCodeSizeY],[barCodePostionX],[barCodePostionY],[BarCodePostion],[HasBarCodeTitle],[BarCodeType],[cutline],[IsHiddenBarCode]");
			strSql.Append(" )VALUES( ");
            strSql.Append(" @tmpName,@sizeX,@sizeY,@barCodeSizeX,@barCodeSizeY,@barCodePostionX,@barCodePostionY,@BarCodePostion,@HasBarCodeTitle,@BarCodeType,@cutline,@IsHiddenBarCode)");
			// The array order must match the column and VALUES order above, since OLE DB binds by
			// position. cutline is sent as Binary with no size, so its length comes from the
			// value.
			OleDbParameter[] parameters = {
					new OleDbParameter("@tmpName", OleDbType.VarChar,100),
					new OleDbParameter("@sizeX", OleDbType.Integer,4),
					new OleDbParameter("@sizeY", OleDbType.Integer,4),
					new OleDbParameter("@barCodeSizeX", OleDbType.Integer,4),
					new OleDbParameter("@barCodeSizeY", OleDbType.Integer,4),
					new OleDbParameter("@barCodePostionX", OleDbType.Integer,4),
					new OleDbParameter("@barCodePostionY", OleDbType.Integer,4),
					new OleDbParameter("@BarCodePostion", OleDbType.Integer,4),
					new OleDbParameter("@HasBarCodeTitle", OleDbType.Boolean,2),
					new OleDbParameter("@BarCodeType", OleDbType.VarChar,50),
					new OleDbParameter("@cutline", OleDbType.Binary),
					new OleDbParameter("@IsHiddenBarCode",OleDbType.Integer,4)};
			parameters[0].Value = model.tmpName;
			parameters[1].Value = model.sizeX;
			parameters[2].Value = model.sizeY;
			parameters[3].Value = model.barCodeSizeX;
			parameters[4].Value = model.barCodeSizeY;
			parameters[5].Value = model.barCodePostionX;
			parameters[6].Value = model.barCodePostionY;
			parameters[7].Value = model.BarCodePostion;
			parameters[8].Value = model.HasBarCodeTitle;
			parameters[9].Value = model.BarCodeType;
			parameters[10].Value = model.cutline;
			// IsHiddenBarCode is bound as an Integer rather than a Boolean, and GetModel reads it
			// back with int.Parse, so it must hold a whole number.
			parameters[11].Value = model.IsHiddenBarCode;
            // The helper's int result is returned unchanged, and the id column is not part of the
            // insert.
            return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_templates", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_templates model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" UPDATE [brareto_templates] SET ");
			// Every column is overwritten, so the model must carry all current values, cutline
			// included, not just the changed ones.
			strSql.Append(" [tmpName] = @tmpName,[sizeX] = @sizeX,[sizeY] = @sizeY,[barCodeSizeX] = @barCodeSizeX,[barCodeSizeY] = @barCodeSizeY,[barCodePostionX]=@barCodePostionX,[barCodePostionY]=@barCodePostionY ,[BarCodePostion] = @BarCodePostion,[HasBarCodeTitle] = @HasBarCodeTitle,[BarCodeType] = @BarCodeType,[cutline] = @cutline,[IsHiddenBarCode]=@IsHiddenBarCode");
			strSql.Append(" WHERE id=@id ");
			// There are thirteen parameters: the twelve SET values in SET order, then @id last to
			// match the WHERE clause.
			OleDbParameter[] parameters = {
					new OleDbParameter("@tmpName", OleDbType.VarChar,100),
					new OleDbParameter("@sizeX", OleDbType.Integer,4),
					new OleDbParameter("@sizeY", OleDbType.Integer,4),
					new OleDbParameter("@barCodeSizeX", OleDbType.Integer,4),
					new OleDbParameter("@barCodeSizeY", OleDbType.Integer,4),
					new OleDbParameter("@barCodePostionX", OleDbType.Integer,4),
					new OleDbParameter("@barCodePostionY", OleDbType.Integer,4),
					new OleDbParameter("@BarCodePostion", OleDbType.Integer,4),
					new OleDbParameter("@HasBarCodeTitle", OleDbType.Boolean,2),
					new OleDbParameter("@BarCodeType", OleDbType.VarChar,50),
					new OleDbParameter("@cutline", OleDbType.Binary),
					new OleDbParameter("@IsHiddenBarCode",OleDbType.Integer,4),
					new OleDbParameter("@id", OleDbType.Integer,4)};
			parameters[0].Value = model.tmpName;
			parameters[1].Value = model.sizeX;
			parameters[2].Value = model.sizeY;
			parameters[3].Value = model.barCodeSizeX;
			parameters[4].Value = model.barCodeSizeY;
			parameters[5].Value = model.barCodePostionX;
			parameters[6].Value = model.barCodePostionY;
			parameters[7].Value = model.BarCodePostion;
			parameters[8].Value = model.HasBarCodeTitle;
			parameters[9].Value = model.BarCodeType;
			parameters[10].Value = model.cutline;
			parameters[11].Value = model.IsHiddenBarCode;
			parameters[12].Value = model.id;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{			
			// The brareto_Lable rows go first, so no row there keeps a t_id naming a template that
			// has already been removed.
			string strSql="DELETE FROM [brareto_Lable] WHERE [t_id]=@id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4)
			};
			parameters[0].Value = id;
			DbHelperOleDb.ExecuteSql(strSql,parameters);

			// The same one-value parameter array is reused because this statement also has a
			// single @id placeholder.
			strSql=@"DELETE FROM [brareto_templates] WHERE id=@id ";
			DbHelperOleDb.ExecuteSql(strSql,parameters);
		}
	
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_templates GetModel(int id)
		{
			
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4)			};
			parameters[0].Value = id;

			string  strSql="SELECT id,tmpName,sizeX,sizeY,barCodeSizeX,barCodeSizeY,barCodePostionX,barCodePostionY,BarCodePostion,HasBarCodeTitle,BarCodeType,cutline,IsHiddenBarCode FROM [brareto_templates] WHERE id=@id ";
						
			ScaleDataGather.Model.brareto_templates model=new ScaleDataGather.Model.brareto_templates();
			// Only the first row of the first table is read, and no match returns null.
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				model.tmpName=ds.Tables[0].Rows[0]["tmpName"].ToString();
				if(ds.Tables[0].Rows[0]["sizeX"].ToString()!="")
				{
					model.sizeX=int.Parse(ds.Tables[0].Rows[0]["sizeX"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sizeY"].ToString()!="")
				{
					model.sizeY=int.Parse(ds.Tables[0].Rows[0]["sizeY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["barCodeSizeX"].ToString()!="")
				{
					model.barCodeSizeX=int.Parse(ds.Tables[0].Rows[0]["barCodeSizeX"].ToString());
				}
				if(ds.Tables[0].Rows[0]["barCodeSizeY"].ToString()!="")
				{
					model.barCodeSizeY=int.Parse(ds.Tables[0].Rows[0]["barCodeSizeY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["barCodePostionX"].ToString()!="")
				{
					model.barCodePostionX=int.Parse(ds.Tables[0].Rows[0]["barCodePostionX"].ToString());
				}
				if(ds.Tables[0].Rows[0]["barCodePostionY"].ToString()!="")
				{
					model.barCodePostionY=int.Parse(ds.Tables[0].Rows[0]["barCodePostionY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BarCodePostion"].ToString()!="")
				{
					model.BarCodePostion=int.Parse(ds.Tables[0].Rows[0]["BarCodePostion"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HasBarCodeTitle"].ToString()!="")
				{
					// The flag is true for "1" or any casing of "true" and false for other
					// non-empty text. It stays at its default when the column is DBNull.
					if((ds.Tables[0].Rows[0]["HasBarCodeTitle"].ToString()=="1")||(ds.Tables[0].Rows[0]["HasBarCodeTitle"].ToString().ToLower()=="true"))
					{
						model.HasBarCodeTitle=true;
					}
					else
					{
						model.HasBarCodeTitle=false;
					}
				}
				model.BarCodeType=ds.Tables[0].Rows[0]["BarCodeType"].ToString();
				// A stored byte array gives a non-empty type name from ToString while DBNull gives
				// "", so the cast runs only when a value is present.
				if( ds.Tables[0].Rows[0]["cutline"].ToString()!="")
				{
					model.cutline=(byte[])ds.Tables[0].Rows[0]["cutline"];
				}
				if(ds.Tables[0].Rows[0]["IsHiddenBarCode"].ToString()!="")
				{
					model.IsHiddenBarCode=int.Parse(ds.Tables[0].Rows[0]["IsHiddenBarCode"].ToString());
				}else
				{
					// Unlike the other integer columns, a DBNull IsHiddenBarCode is set to 0
					// explicitly rather than left at the model's default.
					model.IsHiddenBarCode=0;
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
			strSql.Append("select id,tmpName,sizeX,sizeY,barCodeSizeX,barCodeSizeY,barCodePostionX,barCodePostionY,BarCodePostion,HasBarCodeTitle,BarCodeType,cutline,IsHiddenBarCode ");
			strSql.Append(" FROM brareto_templates ");
			// A blank strWhere returns every template, each with its cutline bytes, and a null
			// strWhere throws from Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
