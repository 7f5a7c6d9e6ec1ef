/*
 * Reads and writes brareto_Lable rows, each holding a t_id, an X/Y position, font settings and a
 * mapping string. Add, DeleteByTemplatesID and GetModel call stored procedures through DbHelperSQL
 * with typed SqlParameter arrays. GetList builds a plain select with a filter supplied by the
 * caller. Nothing is kept between calls.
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
	/// 数据访问类:brareto_Lable
	/// </summary>
	public class brareto_Lable:Ixmsdd_Lable
	{
		public brareto_Lable()
		{}
        #region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Lable model)
		{
			int ret=0;
			// Array positions matter, because the values below are assigned by index: index 0 is
			// @id, and each later index matches one model field in declaration order.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@t_id", SqlDbType.Int,4),
					new SqlParameter("@lableX", SqlDbType.Int,4),
					new SqlParameter("@lableY", SqlDbType.Int,4),
					new SqlParameter("@fontFamily", SqlDbType.VarChar,200),
					new SqlParameter("@underline", SqlDbType.Bit,1),
					new SqlParameter("@strikeout", SqlDbType.Bit,1),
					new SqlParameter("@bold", SqlDbType.Bit,1),
					new SqlParameter("@italic", SqlDbType.Bit,1),
					new SqlParameter("@fontSize", SqlDbType.Decimal,5),
					new SqlParameter("@mapping", SqlDbType.VarChar,50)};
			// @id is filled by the procedure, not by the caller, and is read back after the call
			// as the new row's id.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.t_id;
			parameters[2].Value = model.lableX;
			parameters[3].Value = model.lableY;
			parameters[4].Value = model.fontFamily;
			parameters[5].Value = model.underline;
			parameters[6].Value = model.strikeout;
			parameters[7].Value = model.bold;
			parameters[8].Value = model.italic;
			parameters[9].Value = model.fontSize;
			parameters[10].Value = model.mapping;

			DbHelperSQL.RunProcedure("SP_brareto_Lable_ADD",parameters,out ret);
			// The helper's ret value is not used; the result comes only from the output parameter.
			// The cast throws if the procedure leaves @id as DBNull.
			return (int)parameters[0].Value;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteByTemplatesID(int id)
        {
            int ret = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            // The one value goes in as @id; SP_brareto_Lable_DeleteByTemplatesID decides which
            // rows it matches.
            parameters[0].Value = id;

            DbHelperSQL.RunProcedure("SP_brareto_Lable_DeleteByTemplatesID", parameters, out ret);
        }    

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Lable GetModel(int id)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			ScaleDataGather.Model.brareto_Lable model=new ScaleDataGather.Model.brareto_Lable();
			// Only the first row of the first table is read; an empty result gives null rather
			// than a model.
			DataSet ds=DbHelperSQL.RunProcedure("SP_brareto_Lable_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column turns into an empty string through ToString, so the field is
				// skipped and keeps the model's default.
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
					// A bit column reads as "True" or "False", so the lowercase compare catches
					// it, and "1" covers numeric text. Any other non-empty value, such as "0" or
					// "False", sets false.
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
					model.fontSize=decimal.Parse(ds.Tables[0].Rows[0]["fontSize"].ToString());
				}
				model.mapping=ds.Tables[0].Rows[0]["mapping"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,t_id,lableX,lableY,fontFamily,underline,strikeout,bold,italic,fontSize,mapping ");
            strSql.Append(" FROM brareto_Lable ");
            // An empty or all-space strWhere returns every row, while a null strWhere throws at
            // Trim. Any other text is appended as it is: "t_id=3" gives "... FROM brareto_Lable
            // where t_id=3".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
		#endregion
	}
}
