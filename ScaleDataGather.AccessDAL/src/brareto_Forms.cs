/*
 * Stores and reads weighing forms in brareto_Forms. Add inserts the row, takes the returned
 * identity and then writes a 15-character form number built from the creation date and that
 * identity. Single-row reads all select the shared Fields list and go through DataSetToModel. The
 * ranged GetList joins goods and suppliers and labels each form's weighing kind with captions read
 * from brareto_InterfaceSetting. Add and Update bind their values through CreateParameters, whose
 * order must follow the SQL placeholders.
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
	/// 数据访问类:brareto_Forms(称重单)
	/// </summary>
	public class brareto_Forms:Ixmsdd_Forms
	{
		/// <summary>
		/// This is the shared column list for the single-row queries and the simple GetList, so
		/// every row given to DataSetToModel has the same columns.
		/// </summary>
		private const string Fields = "ID,FormID,MeterID,SortID,GoodsID,UserName,WeightID,Gross,Tare,Suttle,Unit,Price,TotalValue,Amount,recTypeID,CreateTime,isactive,SupplierID,UnitWeight";

		public brareto_Forms()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string FormID,int ID)
		{
			// A row counts only when both FormID and ID match.
			string strSql = "SELECT count(*) FROM [brareto_Forms] WHERE FormID=@FormID and ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@FormID", OleDbType.VarChar,15),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = FormID;
			parameters[1].Value = ID;
			return DbHelperOleDb.Exists(strSql, parameters);
		}

		/// <summary>
		/// 该用户的称重单数
		/// </summary>
		public int HasCount(string username)
		{
			string strSql = "SELECT count(*) FROM [brareto_Forms] WHERE UserName=@UserName";
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,50)};
			parameters[0].Value = username;
			// Converts the count, so a user with no forms gives 0.
			return Convert.ToInt32(DbHelperOleDb.GetSingle(strSql, parameters));
		}

		/// <summary>
		/// 增加一条数据,单号(15位:日期yyyyMMdd+7位ID)由此生成,返回新ID
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Forms model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_Forms](");
			strSql.Append("[MeterID],[SortID],[GoodsID],[UserName],[WeightID],[Gross],[Tare],[Suttle],[Unit],[Price],[TotalValue],[Amount],[recTypeID],[CreateTime],[isactive],[SupplierID],[UnitWeight])");
			strSql.Append(" VALUES (");
			strSql.Append("@MeterID,@SortID,@GoodsID,@UserName,@WeightID,@Gross,@Tare,@Suttle,@Unit,@Price,@TotalValue,@Amount,@recTypeID,@CreateTime,@isactive,@SupplierID,@UnitWeight)");
			// The insert leaves FormID out. The returned value is taken as the new row's ID, and
			// the form number below is built from it.
			int id = DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_Forms", CreateParameters(model, false));

			OleDbParameter[] parameters = {
					new OleDbParameter("@FormID", OleDbType.VarChar,15),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			// The form number is the creation date as yyyyMMdd followed by the ID padded to seven
			// digits: an ID of 42 gives the eight date digits, then 0000042, for 15 characters. A
			// null CreateTime falls back to the current local date.
			parameters[0].Value = (model.CreateTime ?? DateTime.Now).ToString("yyyyMMdd") + id.ToString("0000000");
			parameters[1].Value = id;
			// This second statement writes the form number onto the row just inserted. Until it
			// runs, that row has no FormID.
			DbHelperOleDb.ExecuteSql("UPDATE [brareto_Forms] SET [FormID] = @FormID WHERE ID=@ID", parameters);
			return id;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Forms model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_Forms] SET ");
			strSql.Append("[MeterID] = @MeterID,[SortID] = @SortID,[GoodsID] = @GoodsID,[UserName] = @UserName,[WeightID] = @WeightID,[Gross] = @Gross,");
			strSql.Append("[Tare] = @Tare,[Suttle] = @Suttle,[Unit] = @Unit,[Price] = @Price,[TotalValue] = @TotalValue,[Amount] = @Amount,");
			strSql.Append("[recTypeID] = @recTypeID,[CreateTime] = @CreateTime,[isactive] = @isactive,[SupplierID] = @SupplierID,[UnitWeight] = @UnitWeight");
			strSql.Append(" WHERE ID=@ID ");
			// FormID is not in the SET list, so Update keeps the form number that Add wrote.
			DbHelperOleDb.ExecuteSql(strSql.ToString(), CreateParameters(model, true));
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string FormID,int ID)
		{
			// A row is deleted only when both FormID and ID match.
			string strSql = "DELETE from [brareto_Forms] WHERE FormID=@FormID and ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@FormID", OleDbType.VarChar,15),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = FormID;
			parameters[1].Value = ID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModel(string FormID,int ID)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@FormID", OleDbType.VarChar,15),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = FormID;
			parameters[1].Value = ID;
			return DataSetToModel(DbHelperOleDb.Query("SELECT " + Fields + " FROM [brareto_Forms] WHERE FormID=@FormID and ID=@ID", parameters));
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModel(int ID)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			// Uses the same column list and mapper as the FormID overload; an unknown ID gives
			// null.
			return DataSetToModel(DbHelperOleDb.Query("SELECT " + Fields + " FROM [brareto_Forms] WHERE ID=@ID", parameters));
		}

		/// <summary>
		/// 根据FormID获取表单信息
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModelByFormID(string FormID)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@FormID", OleDbType.VarChar,15)};
			parameters[0].Value = FormID;
			// Matches on FormID alone. If the number appears more than once, only the first row
			// returned is mapped.
			return DataSetToModel(DbHelperOleDb.Query("SELECT " + Fields + " FROM [brareto_Forms] WHERE FormID=@FormID", parameters));
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select " + Fields);
			strSql.Append(" FROM brareto_Forms ");
			// strWhere is raw SQL appended after WHERE; a blank string lists every form.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据(A=称重单,连商品和供应商;WeightDesc为界面设置[14]计数/[15]称重/[16]计价)
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// The captions table must hold at least 17 rows ordered by ID. The zero-based rows 14,
			// 15 and 16 supply the names for counting, weighing and pricing, and with fewer rows
			// the indexing below throws.
			DataSet captions = DbHelperOleDb.Query("select top 17 NewDesc from [brareto_InterfaceSetting] order by ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Counting", OleDbType.VarChar,50),
					new OleDbParameter("@Weighting", OleDbType.VarChar,50),
					new OleDbParameter("@Priceing", OleDbType.VarChar,50)};
			parameters[0].Value = captions.Tables[0].Rows[14]["NewDesc"].ToString();
			parameters[1].Value = captions.Tables[0].Rows[15]["NewDesc"].ToString();
			parameters[2].Value = captions.Tables[0].Rows[16]["NewDesc"].ToString();

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" A.ID, A.FormID, A.MeterID, A.SortID, A.GoodsID, B.GoodsDesc, B.Material, A.UserName, A.WeightID,");
			// A WeightID of 1, 2 or 3 maps to the three captions in that order. Any other value,
			// including null, gives an empty string.
			strSql.Append(" IIF(A.WeightID=1, @Counting, IIF(A.WeightID=2, @Weighting, IIF(A.WeightID=3, @Priceing, ''))) AS WeightDesc,");
			strSql.Append(" A.Unit, A.Gross, A.Suttle, A.Tare, A.Amount, A.UnitWeight, A.Price, A.TotalValue, A.recTypeID, D.Supplier, A.CreateTime, A.isactive, A.SupplierID");
			// The left joins keep forms whose GoodsID or SupplierID has no match; for those rows
			// GoodsDesc, Material and Supplier come back null.
			strSql.Append(" FROM ((brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID)");
			strSql.Append(" LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID)");
			// strWhere and filedOrder are raw SQL and should use the aliases A, B and D. Only the
			// three caption parameters are bound, and they appear first in the text.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperOleDb.Query(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 激活不激活称重单数据
		/// </summary>
		public void Active(int id, string fromID, bool isActive)
		{
			// The values follow the SQL order: @isactive, then @ID, then @FormID. Both keys must
			// match for a row to change.
			string strSql = "UPDATE [brareto_Forms] SET [isactive] = @isactive WHERE ID=@ID and FormID=@FormID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@isactive", OleDbType.Boolean,2),
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@FormID", OleDbType.VarChar,15)};
			parameters[0].Value = isActive;
			parameters[1].Value = id;
			parameters[2].Value = fromID;
			DbHelperOleDb.ExecuteSql(strSql, parameters);
		}

		/// <summary>
		/// 字段参数(与INSERT/UPDATE的占位符同序),withID时最后加@ID
		/// </summary>
		private static OleDbParameter[] CreateParameters(ScaleDataGather.Model.brareto_Forms model, bool withID)
		{
			// This order matches the INSERT and UPDATE placeholders one by one, and @ID is the
			// 18th and last.
			OleDbParameter[] parameters = {
					new OleDbParameter("@MeterID", OleDbType.Integer,4),
					new OleDbParameter("@SortID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@UserName", OleDbType.VarChar,50),
					new OleDbParameter("@WeightID", OleDbType.Integer,4),
					new OleDbParameter("@Gross", OleDbType.VarChar,255),
					new OleDbParameter("@Tare", OleDbType.VarChar,255),
					new OleDbParameter("@Suttle", OleDbType.VarChar,255),
					new OleDbParameter("@Unit", OleDbType.VarChar,255),
					new OleDbParameter("@Price", OleDbType.Decimal,9),
					new OleDbParameter("@TotalValue", OleDbType.Decimal,9),
					new OleDbParameter("@Amount", OleDbType.Decimal,9),
					new OleDbParameter("@recTypeID", OleDbType.Boolean,2),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@isactive", OleDbType.Boolean,2),
					new OleDbParameter("@SupplierID", OleDbType.Integer,4),
					new OleDbParameter("@UnitWeight", OleDbType.VarChar,255),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.MeterID;
			parameters[1].Value = model.SortID;
			parameters[2].Value = model.GoodsID;
			parameters[3].Value = model.UserName;
			parameters[4].Value = model.WeightID;
			parameters[5].Value = model.Gross;
			parameters[6].Value = model.Tare;
			parameters[7].Value = model.Suttle;
			parameters[8].Value = model.Unit;
			parameters[9].Value = model.Price;
			parameters[10].Value = model.TotalValue;
			parameters[11].Value = model.Amount;
			parameters[12].Value = model.recTypeID;
			parameters[13].Value = model.CreateTime;
			parameters[14].Value = model.isactive;
			parameters[15].Value = model.SupplierID;
			parameters[16].Value = model.UnitWeight;
			parameters[17].Value = model.ID;
			if(!withID)
			{
				// Resizing to 17 drops @ID for the INSERT.
				Array.Resize(ref parameters, 17);
			}
			return parameters;
		}

		/// <summary>
		/// 第一行转为对象实体,没有行时返回null
		/// </summary>
		private static ScaleDataGather.Model.brareto_Forms DataSetToModel(DataSet ds)
		{
			// Reads only the first row of the first table, and gives null when there are no rows.
			if(ds.Tables[0].Rows.Count==0)
			{
				return null;
			}
			DataRow row = ds.Tables[0].Rows[0];
			ScaleDataGather.Model.brareto_Forms model=new ScaleDataGather.Model.brareto_Forms();
			// ID and FormID are read without empty checks. Each numeric, decimal or date column
			// below is set only when its text is non-empty; otherwise the model keeps its default.
			model.ID=int.Parse(row["ID"].ToString());
			model.FormID=row["FormID"].ToString();
			if(row["MeterID"].ToString()!="")
			{
				model.MeterID=int.Parse(row["MeterID"].ToString());
			}
			if(row["SortID"].ToString()!="")
			{
				model.SortID=int.Parse(row["SortID"].ToString());
			}
			if(row["GoodsID"].ToString()!="")
			{
				model.GoodsID=int.Parse(row["GoodsID"].ToString());
			}
			model.UserName=row["UserName"].ToString();
			if(row["WeightID"].ToString()!="")
			{
				model.WeightID=int.Parse(row["WeightID"].ToString());
			}
			model.Gross=row["Gross"].ToString();
			model.Tare=row["Tare"].ToString();
			model.Suttle=row["Suttle"].ToString();
			model.Unit=row["Unit"].ToString();
			if(row["Price"].ToString()!="")
			{
				model.Price=Convert.ToDecimal(row["Price"]);
			}
			if(row["TotalValue"].ToString()!="")
			{
				model.TotalValue=Convert.ToDecimal(row["TotalValue"]);
			}
			if(row["Amount"].ToString()!="")
			{
				model.Amount=Convert.ToDecimal(row["Amount"]);
			}
			// recTypeID and isactive are true for "1" or "true" in any letter case, and false for
			// anything else.
			model.recTypeID=(row["recTypeID"].ToString()=="1")||(row["recTypeID"].ToString().ToLower()=="true");
			if(row["CreateTime"].ToString()!="")
			{
				model.CreateTime=Convert.ToDateTime(row["CreateTime"]);
			}
			model.isactive=(row["isactive"].ToString()=="1")||(row["isactive"].ToString().ToLower()=="true");
			if(row["SupplierID"].ToString()!="")
			{
				model.SupplierID=int.Parse(row["SupplierID"].ToString());
			}
			model.UnitWeight=row["UnitWeight"].ToString();
			return model;
		}
		#endregion  BasicMethod
	}
}
