/*
 * Reads and writes weighing-form rows in brareto_Forms for the data layer. Single-row writes and
 * lookups call stored procedures with typed SqlParameter arrays, while the list queries build SQL
 * text from filter and order fragments the caller supplies. Every single-record lookup passes its
 * DataSet to DataSetToModel, which maps the first row onto a model or returns null. Add and Update
 * fill their parameter arrays by index, so each value must go into the slot of its declared
 * parameter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ScaleDataGather.IDAL;
namespace ScaleDataGather.DAL
{
	/// <summary>
	/// 数据访问类:brareto_Forms(称重单)
	/// </summary>
	public class brareto_Forms:Ixmsdd_Forms
	{
		public brareto_Forms()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string FormID,int ID)
		{
			// ret receives the helper's out value and is not read afterwards; only the returned
			// value decides the answer.
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@FormID", SqlDbType.VarChar,15),
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = FormID;
			parameters[1].Value = ID;

			int result = DbHelperSQL.RunProcedure("SP_brareto_Forms_Exists",parameters,out ret);
			// Only a returned value of exactly 1 counts as present; 0 or any other number gives
			// false.
			return result == 1;
		}

		/// <summary>
		/// 该用户的称重单数
		/// </summary>
		public int HasCount(string username)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50)};
			parameters[0].Value = username;

			// The count is the helper's returned value, passed on unchanged.
			return DbHelperSQL.RunProcedure("SP_brareto_Forms_HasCount",parameters,out ret);
		}

		/// <summary>
		/// 增加一条数据,单号(15位:日期yyyyMMdd+7位ID)由存储过程生成,返回新ID
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Forms model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@MeterID", SqlDbType.Int,4),
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@GoodsID", SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@WeightID", SqlDbType.Int,4),
					new SqlParameter("@Gross", SqlDbType.VarChar,255),
					new SqlParameter("@Tare", SqlDbType.VarChar,255),
					new SqlParameter("@Suttle", SqlDbType.VarChar,255),
					new SqlParameter("@Unit", SqlDbType.VarChar,255),
					new SqlParameter("@Price", SqlDbType.Decimal,9),
					new SqlParameter("@TotalValue", SqlDbType.Decimal,9),
					new SqlParameter("@Amount", SqlDbType.Decimal,9),
					new SqlParameter("@recTypeID", SqlDbType.Bit,1),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@isactive", SqlDbType.Bit,1),
					new SqlParameter("@SupplierID", SqlDbType.Int,4),
					new SqlParameter("@UnitWeight", SqlDbType.VarChar,255)};
			// @ID is output only and gets no value here; the procedure must set it, since it is
			// read back and cast to int after the call.
			parameters[0].Direction = ParameterDirection.Output;
			// Values are assigned by array index, so slot 1 must stay @MeterID and so on;
			// inserting a parameter into the array shifts every later assignment.
			parameters[1].Value = model.MeterID;
			parameters[2].Value = model.SortID;
			parameters[3].Value = model.GoodsID;
			parameters[4].Value = model.UserName;
			parameters[5].Value = model.WeightID;
			parameters[6].Value = model.Gross;
			parameters[7].Value = model.Tare;
			parameters[8].Value = model.Suttle;
			parameters[9].Value = model.Unit;
			parameters[10].Value = model.Price;
			parameters[11].Value = model.TotalValue;
			parameters[12].Value = model.Amount;
			parameters[13].Value = model.recTypeID;
			parameters[14].Value = model.CreateTime;
			parameters[15].Value = model.isactive;
			parameters[16].Value = model.SupplierID;
			parameters[17].Value = model.UnitWeight;

			DbHelperSQL.RunProcedure("SP_brareto_Forms_ADD",parameters,out ret);
			// The new ID is read from the output parameter only after RunProcedure has returned.
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Forms model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@MeterID", SqlDbType.Int,4),
					new SqlParameter("@SortID", SqlDbType.Int,4),
					new SqlParameter("@GoodsID", SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@WeightID", SqlDbType.Int,4),
					new SqlParameter("@Gross", SqlDbType.VarChar,255),
					new SqlParameter("@Tare", SqlDbType.VarChar,255),
					new SqlParameter("@Suttle", SqlDbType.VarChar,255),
					new SqlParameter("@Unit", SqlDbType.VarChar,255),
					new SqlParameter("@Price", SqlDbType.Decimal,9),
					new SqlParameter("@TotalValue", SqlDbType.Decimal,9),
					new SqlParameter("@Amount", SqlDbType.Decimal,9),
					new SqlParameter("@recTypeID", SqlDbType.Bit,1),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@isactive", SqlDbType.Bit,1),
					new SqlParameter("@SupplierID", SqlDbType.Int,4),
					new SqlParameter("@UnitWeight", SqlDbType.VarChar,255)};
			// Unlike Add, @ID is an input naming the row to change. FormID is not sent, so Update
			// cannot change a form's number.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.MeterID;
			parameters[2].Value = model.SortID;
			parameters[3].Value = model.GoodsID;
			parameters[4].Value = model.UserName;
			parameters[5].Value = model.WeightID;
			parameters[6].Value = model.Gross;
			parameters[7].Value = model.Tare;
			parameters[8].Value = model.Suttle;
			parameters[9].Value = model.Unit;
			parameters[10].Value = model.Price;
			parameters[11].Value = model.TotalValue;
			parameters[12].Value = model.Amount;
			parameters[13].Value = model.recTypeID;
			parameters[14].Value = model.CreateTime;
			parameters[15].Value = model.isactive;
			parameters[16].Value = model.SupplierID;
			parameters[17].Value = model.UnitWeight;

			DbHelperSQL.RunProcedure("SP_brareto_Forms_Update",parameters,out ret);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string FormID,int ID)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@FormID", SqlDbType.VarChar,15),
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = FormID;
			parameters[1].Value = ID;

			DbHelperSQL.RunProcedure("SP_brareto_Forms_Delete",parameters,out ret);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModel(string FormID,int ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@FormID", SqlDbType.VarChar,15),
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = FormID;
			parameters[1].Value = ID;

			// Both keys go to the procedure. If it returns several rows, only the first becomes
			// the model, and no rows gives null.
			return DataSetToModel(DbHelperSQL.RunProcedure("SP_brareto_Forms_GetModel",parameters,"ds"));
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModel(int ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;

			return DataSetToModel(DbHelperSQL.RunProcedure("SP_brareto_Forms_GetModelByID",parameters,"ds"));
		}

		/// <summary>
		/// 根据FormID获取表单信息
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModelByFormID(string FormID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@FormID", SqlDbType.VarChar,15)};
			parameters[0].Value = FormID;

			return DataSetToModel(DbHelperSQL.RunProcedure("SP_brareto_Forms_GetModelByFormID",parameters,"ds"));
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,FormID,MeterID,SortID,GoodsID,UserName,WeightID,Gross,Tare,Suttle,Unit,Price,TotalValue,Amount,recTypeID,CreateTime,isactive,SupplierID,UnitWeight ");
			strSql.Append(" FROM brareto_Forms ");
			// A blank filter leaves out the where clause and returns every row, while a null
			// filter throws on Trim. The filter is pasted in as SQL text.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据(A=称重单,连商品和供应商;WeightDesc为界面设置[14]计数/[15]称重/[16]计价)
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				// A Top of 0 or less adds no top clause, so all matching rows come back.
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" A.ID, A.FormID, A.MeterID, A.SortID, A.GoodsID, B.GoodsDesc, B.Material, A.UserName, A.WeightID,");
			// WeightID picks which interface label to show: 1 takes Counting, 2 Weighting, 3
			// Priceing, and any other value, including a null WeightID, gives an empty string. For
			// example, WeightID 2 shows the NewDesc of the 16th settings row by ID.
			strSql.Append(" CASE A.WeightID WHEN 1 THEN C.Counting WHEN 2 THEN C.Weighting WHEN 3 THEN C.Priceing ELSE '' END AS WeightDesc,");
			strSql.Append(" A.Unit, A.Gross, A.Suttle, A.Tare, A.Amount, A.UnitWeight, A.Price, A.TotalValue, A.recTypeID, D.Supplier, A.CreateTime, A.isactive, A.SupplierID");
			strSql.Append(" FROM brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID");
			strSql.Append(" LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID");
			// The subquery numbers brareto_InterfaceSetting rows by ID starting at 1 and collapses
			// them into one row of three labels, so the cross join adds columns without
			// multiplying form rows. N values 15, 16 and 17 are zero-based positions 14, 15 and
			// 16. With fewer than 17 settings rows, the missing labels are NULL.
			strSql.Append(" CROSS JOIN (SELECT MAX(CASE N WHEN 15 THEN NewDesc END) AS Counting, MAX(CASE N WHEN 16 THEN NewDesc END) AS Weighting, MAX(CASE N WHEN 17 THEN NewDesc END) AS Priceing");
			strSql.Append(" FROM (SELECT NewDesc, ROW_NUMBER() OVER (ORDER BY ID) AS N FROM brareto_InterfaceSetting) AS S) AS C");
			// The filter comes after the joins, so columns found in more than one table, such as
			// GoodsID or SupplierID, must be qualified with A, B or D.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// An empty order string leaves the row order to the server.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 激活不激活称重单数据
		/// </summary>
		public void Active(int id, string fromID, bool isActive)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@isactive", SqlDbType.Bit,1),
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@FormID", SqlDbType.VarChar,15)};
			parameters[0].Value = isActive;
			parameters[1].Value = id;
			parameters[2].Value = fromID;

			DbHelperSQL.RunProcedure("SP_brareto_Forms_Active",parameters,out ret);
		}

		/// <summary>
		/// 第一行转为对象实体,没有行时返回null
		/// </summary>
		private static ScaleDataGather.Model.brareto_Forms DataSetToModel(DataSet ds)
		{
			// A DataSet without any table throws here; a table with no rows gives null.
			if(ds.Tables[0].Rows.Count==0)
			{
				return null;
			}
			DataRow row = ds.Tables[0].Rows[0];
			ScaleDataGather.Model.brareto_Forms model=new ScaleDataGather.Model.brareto_Forms();
			// ID is parsed without a blank check, so a null or empty ID throws. The other integer
			// and decimal columns keep their model defaults when blank.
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
			// A flag is true for the text "1" or for "true" in any case. A bit column read as a
			// boolean prints "True" and so matches, and a null cell gives false.
			model.recTypeID=(row["recTypeID"].ToString()=="1")||(row["recTypeID"].ToString().ToLower()=="true");
			if(row["CreateTime"].ToString()!="")
			{
				model.CreateTime=Convert.ToDateTime(row["CreateTime"]);
			}
			// isactive follows the same rule as recTypeID.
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
