/*
 * Reads and writes rows of the brareto_Meter table through the shared DbHelperSQL helper. Each
 * record holds a meter type and model, port, baud rate, stop bit, parity, data bit, image path and
 * update time. Single-record operations call stored procedures with typed parameters keyed by
 * MeterID, while the two list methods assemble SQL text from caller-supplied fragments. Add and
 * Update bind ten parameters in the same index order, so a column change must be mirrored in both
 * of them and in GetModel's mapping.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ScaleDataGather.IDAL;
using ScaleDataGather.Model;
namespace ScaleDataGather.DAL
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
		return DbHelperSQL.GetMaxID("MeterID", "brareto_Meter"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MeterID)
		{
            int result = 0;
		    SqlParameter[] parameters = {
					new SqlParameter("@MeterID", SqlDbType.Int,4)                  
			};
            parameters[0].Value = MeterID;
            // The result depends only on the int the helper returns, not on the out value in
            // result.
            int r = DbHelperSQL.RunProcedure("SP_brareto_Meter_Exists", parameters, out result);
            // Only a return value of exactly 1 means the meter exists; any other value gives
            // false.
            if (r == 1)
            {
                return true;
            }
            else return false;
		}	
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(ScaleDataGather.Model.brareto_Meter model)
		{
		 int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@MeterID", SqlDbType.Int,4),
					new SqlParameter("@MeterTypeID", SqlDbType.Int,4),
					new SqlParameter("@MeterModel", SqlDbType.VarChar,200),
					new SqlParameter("@Port", SqlDbType.VarChar,50),
					new SqlParameter("@Baudrate", SqlDbType.Int,4),
					new SqlParameter("@StopBit", SqlDbType.Int,4),
					new SqlParameter("@Parity", SqlDbType.VarChar,50),
					new SqlParameter("@DataBit", SqlDbType.Int,4),
					new SqlParameter("@ImagePath", SqlDbType.VarChar,500),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime)};
			// @MeterID is output-only, and no model value is bound to it. The procedure's value is
			// read back below and returned, so a DBNull there would make the (int) cast throw.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.MeterTypeID;
			parameters[2].Value = model.MeterModel;
			parameters[3].Value = model.Port;
			parameters[4].Value = model.Baudrate;
			parameters[5].Value = model.StopBit;
			parameters[6].Value = model.Parity;
			parameters[7].Value = model.DataBit;
			parameters[8].Value = model.ImagePath;
			parameters[9].Value = model.UpdateTime;
	
		    DbHelperSQL.RunProcedure("SP_brareto_Meter_ADD",parameters,out result);	 	       
		   return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Meter model)
		{
		 int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@MeterID", SqlDbType.Int,4),
					new SqlParameter("@MeterTypeID", SqlDbType.Int,4),
					new SqlParameter("@MeterModel", SqlDbType.VarChar,200),
					new SqlParameter("@Port", SqlDbType.VarChar,50),
					new SqlParameter("@Baudrate", SqlDbType.Int,4),
					new SqlParameter("@StopBit", SqlDbType.Int,4),
					new SqlParameter("@Parity", SqlDbType.VarChar,50),
					new SqlParameter("@DataBit", SqlDbType.Int,4),
					new SqlParameter("@ImagePath", SqlDbType.VarChar,500),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime)};
			// In Update, @MeterID is an input from model.MeterID, so the model must already carry
			// the key of the row it targets.
			parameters[0].Value = model.MeterID;
			parameters[1].Value = model.MeterTypeID;
			parameters[2].Value = model.MeterModel;
			parameters[3].Value = model.Port;
			parameters[4].Value = model.Baudrate;
			parameters[5].Value = model.StopBit;
			parameters[6].Value = model.Parity;
			parameters[7].Value = model.DataBit;
			parameters[8].Value = model.ImagePath;
			parameters[9].Value = model.UpdateTime;
		    DbHelperSQL.RunProcedure("SP_brareto_Meter_Update",parameters,out result);   
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int MeterID)
		{
		 int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@MeterID", SqlDbType.Int,4)			};
			parameters[0].Value = MeterID;

		    DbHelperSQL.RunProcedure("SP_brareto_Meter_Delete",parameters,out result); 
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Meter GetModel(int MeterID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MeterID", SqlDbType.Int,4)			};
			parameters[0].Value = MeterID;
 	       
		    // A model is returned only when the procedure yields at least one row; otherwise the
		    // method returns null, and only the first row of the first table is mapped.
		    ScaleDataGather.Model.brareto_Meter model=new ScaleDataGather.Model.brareto_Meter();
            DataSet ds = DbHelperSQL.RunProcedure("SP_brareto_Meter_GetModel", parameters, "ds");

            if (ds.Tables[0].Rows.Count > 0)
            {
              
				// NULL columns print as "", so each numeric field is parsed only when non-empty
				// and otherwise keeps the new model's default; int.Parse throws on any other
				// non-numeric text.
				if(ds.Tables[0].Rows[0]["MeterID"].ToString()!="")
				{
					model.MeterID=int.Parse(ds.Tables[0].Rows[0]["MeterID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["MeterTypeID"].ToString()!="")
				{
					model.MeterTypeID=int.Parse(ds.Tables[0].Rows[0]["MeterTypeID"].ToString());
				}
				model.MeterModel=ds.Tables[0].Rows[0]["MeterModel"].ToString();
				model.Port=ds.Tables[0].Rows[0]["Port"].ToString();
				if(ds.Tables[0].Rows[0]["Baudrate"].ToString()!="")
				{
					model.Baudrate=int.Parse(ds.Tables[0].Rows[0]["Baudrate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["StopBit"].ToString()!="")
				{
					model.StopBit=int.Parse(ds.Tables[0].Rows[0]["StopBit"].ToString());
				}
				model.Parity=ds.Tables[0].Rows[0]["Parity"].ToString();
				if(ds.Tables[0].Rows[0]["DataBit"].ToString()!="")
				{
					model.DataBit=int.Parse(ds.Tables[0].Rows[0]["DataBit"].ToString());
				}
				model.ImagePath=ds.Tables[0].Rows[0]["ImagePath"].ToString();
				// UpdateTime is tested as text for NULL but converted from the raw cell object
				// with Convert.ToDateTime, not parsed from its string form.
				if(ds.Tables[0].Rows[0]["UpdateTime"].ToString()!="")
				{
					model.UpdateTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["UpdateTime"]);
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
            strSql.Append("select MeterID,MeterTypeID,MeterModel,Port,Baudrate,StopBit,Parity,DataBit,ImagePath,UpdateTime ");
            strSql.Append(" FROM brareto_Meter ");
            // strWhere is raw SQL text placed after " where "; it must be non-null because Trim is
            // called on it, and a blank value returns the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where "+strWhere);
            }
		    return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less leaves out the top clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" MeterID,MeterTypeID,MeterModel,Port,Baudrate,StopBit,Parity,DataBit,ImagePath,UpdateTime ");
            strSql.Append(" FROM brareto_Meter ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order text is appended as given, with no empty check, so the caller's filedOrder
            // forms the whole order clause.
            strSql.Append(" order by " + filedOrder);
            
		    return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
