/*
 * Reads and writes rows of the brareto_BasicSettings table through the shared DbHelperSQL helper.
 * Inserts, updates, deletes, existence checks and single-row reads call stored procedures with
 * typed SqlParameter arrays, while the list and server-time methods build plain SQL text. Add and
 * Update bind the same eleven parameters in the same index order, so each array slot and model
 * property must stay paired in both methods. The two single-row readers share an identical
 * column-to-model mapping, so a column change has to be made in both. The class keeps no state
 * between calls.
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
		return DbHelperSQL.GetMaxID("ID", "brareto_BasicSettings"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
            int result = 0;
		    SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)                  
			};
            parameters[0].Value = ID;
            // The answer depends only on the int the helper returns, not on the out value placed
            // in result.
            int r = DbHelperSQL.RunProcedure("SP_brareto_BasicSettings_Exists", parameters, out result);
            // Only a return value of exactly 1 counts as existing; 0, 2 or any other value gives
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
		public int  Add(ScaleDataGather.Model.brareto_BasicSettings model)
		{
		 int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Company", SqlDbType.VarChar,500),
					new SqlParameter("@Alarm", SqlDbType.Bit,1),
					new SqlParameter("@LingPath", SqlDbType.VarChar,500),
					new SqlParameter("@HighValue", SqlDbType.VarChar,25),
					new SqlParameter("@LowValue", SqlDbType.VarChar,25),
					new SqlParameter("@scaleUnitID", SqlDbType.Int,4),
					new SqlParameter("@FormBottom", SqlDbType.VarChar,200),
					new SqlParameter("@FormBanner", SqlDbType.VarChar,200),
					new SqlParameter("@Username", SqlDbType.VarChar,50),
					new SqlParameter("@templates_id", SqlDbType.Int,4)};
			// @ID is output-only: no model value is bound to it, and whatever the procedure writes
			// into it is read back after the call as this method's return value.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.Company;
			parameters[2].Value = model.Alarm;
			parameters[3].Value = model.LingPath;
			parameters[4].Value = model.HighValue;
			parameters[5].Value = model.LowValue;
			parameters[6].Value = model.ScaleUnitID;
			parameters[7].Value = model.FormBottom;
			parameters[8].Value = model.FormBanner;
			parameters[9].Value = model.Username;
			parameters[10].Value = model.Templates_id;
	
		    DbHelperSQL.RunProcedure("SP_brareto_BasicSettings_ADD",parameters,out result);	 	       
		   // The (int) unbox needs the output to hold a boxed int; if the procedure leaves it as
		   // DBNull, this cast throws InvalidCastException.
		   return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_BasicSettings model)
		{
		 int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Company", SqlDbType.VarChar,500),
					new SqlParameter("@Alarm", SqlDbType.Bit,1),
					new SqlParameter("@LingPath", SqlDbType.VarChar,500),
					new SqlParameter("@HighValue", SqlDbType.VarChar,25),
					new SqlParameter("@LowValue", SqlDbType.VarChar,25),
					new SqlParameter("@scaleUnitID", SqlDbType.Int,4),
					new SqlParameter("@FormBottom", SqlDbType.VarChar,200),
					new SqlParameter("@FormBanner", SqlDbType.VarChar,200),
					new SqlParameter("@Username", SqlDbType.VarChar,50),
					new SqlParameter("@templates_id", SqlDbType.Int,4)};
			// Unlike Add, @ID here is an input taken from model.ID, so the model must carry the
			// key of the row being updated.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.Company;
			parameters[2].Value = model.Alarm;
			parameters[3].Value = model.LingPath;
			parameters[4].Value = model.HighValue;
			parameters[5].Value = model.LowValue;
			parameters[6].Value = model.ScaleUnitID;
			parameters[7].Value = model.FormBottom;
			parameters[8].Value = model.FormBanner;
			parameters[9].Value = model.Username;
			parameters[10].Value = model.Templates_id;
		    DbHelperSQL.RunProcedure("SP_brareto_BasicSettings_Update",parameters,out result);   
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
		 int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

		    DbHelperSQL.RunProcedure("SP_brareto_BasicSettings_Delete",parameters,out result); 
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_BasicSettings GetModel(int ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;
 	       
		    // The model is created before the query, but it is returned only when a row comes
		    // back; with no rows the method returns null, so callers must check for it.
		    ScaleDataGather.Model.brareto_BasicSettings model=new ScaleDataGather.Model.brareto_BasicSettings();
            DataSet ds = DbHelperSQL.RunProcedure("SP_brareto_BasicSettings_GetModel", parameters, "ds");

            // Only the first row of the first table is mapped; any further rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
              
				// A database NULL gives an empty string under ToString, so each numeric column is
				// parsed only when non-empty and otherwise keeps the new model's default value.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				// String columns are copied directly, so a NULL becomes "" rather than null.
				model.Company=ds.Tables[0].Rows[0]["Company"].ToString();
				if(ds.Tables[0].Rows[0]["Alarm"].ToString()!="")
				{
					// Alarm becomes true for "1" or any casing of "true"; a bit column reads back
					// as a Boolean that prints "True", which lowers to "true". Any other non-empty
					// text gives false, and an empty value leaves Alarm at its default.
					if((ds.Tables[0].Rows[0]["Alarm"].ToString()=="1")||(ds.Tables[0].Rows[0]["Alarm"].ToString().ToLower()=="true"))
					{
					model.Alarm=true;
					}
					else
					{
						model.Alarm=false;
					}
				}
				model.LingPath=ds.Tables[0].Rows[0]["LingPath"].ToString();
				model.HighValue=ds.Tables[0].Rows[0]["HighValue"].ToString();
				model.LowValue=ds.Tables[0].Rows[0]["LowValue"].ToString();
				if(ds.Tables[0].Rows[0]["scaleUnitID"].ToString()!="")
				{
					model.ScaleUnitID=int.Parse(ds.Tables[0].Rows[0]["scaleUnitID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["templates_id"].ToString()!="")
				{
					model.Templates_id=int.Parse(ds.Tables[0].Rows[0]["templates_id"].ToString());
				}
				model.FormBottom=ds.Tables[0].Rows[0]["FormBottom"].ToString();
				model.FormBanner=ds.Tables[0].Rows[0]["FormBanner"].ToString();
				model.Username=ds.Tables[0].Rows[0]["Username"].ToString();
                return model;
            }
            else
            {
                return null;
            }
		}

		/// <summary>
		/// 根据username取得当前登陆者的信息
		/// </summary>
		public ScaleDataGather.Model.brareto_BasicSettings GetModelByUserName(string username)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@username", SqlDbType.VarChar,50)			};
			parameters[0].Value = username;
 	       
		    ScaleDataGather.Model.brareto_BasicSettings model=new ScaleDataGather.Model.brareto_BasicSettings();
            // Uses the same mapping as GetModel, but the row is looked up by the @username value
            // instead of by ID, and null is again returned when nothing matches.
            DataSet ds = DbHelperSQL.RunProcedure("SP_brareto_BasicSettings_GetModelByUserName", parameters, "ds");

            if (ds.Tables[0].Rows.Count > 0)
            {
              
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.Company=ds.Tables[0].Rows[0]["Company"].ToString();
				if(ds.Tables[0].Rows[0]["Alarm"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["Alarm"].ToString()=="1")||(ds.Tables[0].Rows[0]["Alarm"].ToString().ToLower()=="true"))
					{
					model.Alarm=true;
					}
					else
					{
						model.Alarm=false;
					}
				}
				model.LingPath=ds.Tables[0].Rows[0]["LingPath"].ToString();
				model.HighValue=ds.Tables[0].Rows[0]["HighValue"].ToString();
				model.LowValue=ds.Tables[0].Rows[0]["LowValue"].ToString();
				if(ds.Tables[0].Rows[0]["scaleUnitID"].ToString()!="")
				{
					model.ScaleUnitID=int.Parse(ds.Tables[0].Rows[0]["scaleUnitID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["templates_id"].ToString()!="")
				{
					model.Templates_id=int.Parse(ds.Tables[0].Rows[0]["templates_id"].ToString());
				}
				model.FormBottom=ds.Tables[0].Rows[0]["FormBottom"].ToString();
				model.FormBanner=ds.Tables[0].Rows[0]["FormBanner"].ToString();
				model.Username=ds.Tables[0].Rows[0]["Username"].ToString();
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
            strSql.Append("select ID,Company,Alarm,LingPath,HighValue,LowValue,scaleUnitID,FormBottom,FormBanner,[Username],templates_id ");
            strSql.Append(" FROM brareto_BasicSettings ");
            // strWhere is appended verbatim after " where " as raw SQL text; it must not be null
            // because Trim is called on it, and an empty or all-space value selects every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where "+strWhere);
            }
		    return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
		/// 获得服务器时间
		/// </summary>
		public DateTime GetDateTime()
        {
            // Local machine time is only the fallback, used when the helper returns a null
            // DataSet; otherwise the first cell of getdate() replaces it, so the result comes from
            // the database server's clock.
            DateTime dt = DateTime.Now;
            string sqlstr = " select getdate() ";
            DataSet ds = DbHelperSQL.Query(sqlstr);
            if (ds != null && ds.Tables[0] != null)
            {
                dt = Convert.ToDateTime(ds.Tables[0].Rows[0][0]);
            }
            return dt;
        }

       
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or below omits the top clause and returns all matching rows; for example,
            // Top 5 yields "select  top 5  ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ID,Company,Alarm,LingPath,HighValue,LowValue,scaleUnitID,FormBottom,FormBanner,[Username],templates_id ");
            strSql.Append(" FROM brareto_BasicSettings ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // An order clause is added only for a non-empty filedOrder; like strWhere it is raw
            // SQL text and must not be null.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            
		    return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
