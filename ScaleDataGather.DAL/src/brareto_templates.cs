/*
 * Stores label templates in brareto_templates. Each row holds the template size, barcode size and
 * position, a barcode type and title flag, a hidden-barcode value and an image blob named cutline.
 * Add, Update, Delete and GetModel run named stored procedures through DbHelperSQL, and GetList
 * builds a select from a caller filter. Add and Update send the same thirteen parameters in the
 * same order, differing only in whether @id is an output or an input. GetModel maps one result row
 * back into the model and returns null when the procedure finds nothing.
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
    /// 数据访问类:brareto_templates
    /// </summary>
    public class brareto_templates : Ixmsdd_templates
    {
        public brareto_templates()
        { }
        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ScaleDataGather.Model.brareto_templates model)
        {
            int ret = 0;
            // Values are set by array index below, so the order here must match those assignments.
            // Index 0 is @id, 11 is the image blob and 12 is the hidden-barcode value.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@tmpName", SqlDbType.VarChar,100),
					new SqlParameter("@sizeX", SqlDbType.Int,4),
					new SqlParameter("@sizeY", SqlDbType.Int,4),
					new SqlParameter("@barCodeSizeX", SqlDbType.Int,4),
					new SqlParameter("@barCodeSizeY", SqlDbType.Int,4),
					new SqlParameter("@barCodePostionX", SqlDbType.Int,4),
					new SqlParameter("@barCodePostionY", SqlDbType.Int,4),
					new SqlParameter("@BarCodePostion", SqlDbType.Int,4),
					new SqlParameter("@HasBarCodeTitle", SqlDbType.Bit,1),
					new SqlParameter("@BarCodeType", SqlDbType.VarChar,50),
					new SqlParameter("@cutline", SqlDbType.Image),
					new SqlParameter("@IsHiddenBarCode", SqlDbType.Int,4)};
            // @id is left unset and returned by the procedure, so the new row's id comes from the
            // output value read after the call.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.tmpName;
            parameters[2].Value = model.sizeX;
            parameters[3].Value = model.sizeY;
            parameters[4].Value = model.barCodeSizeX;
            parameters[5].Value = model.barCodeSizeY;
            parameters[6].Value = model.barCodePostionX;
            parameters[7].Value = model.barCodePostionY;
            parameters[8].Value = model.BarCodePostion;
            parameters[9].Value = model.HasBarCodeTitle;
            parameters[10].Value = model.BarCodeType;
            // cutline is sent as an Image parameter, so the model holds it as raw bytes.
            parameters[11].Value = model.cutline;
            // IsHiddenBarCode is sent as Int, not Bit, so values other than 0 and 1 pass through
            // unchanged.
            parameters[12].Value = model.IsHiddenBarCode;

            DbHelperSQL.RunProcedure("SP_brareto_templates_ADD", parameters, out ret);
            // The helper's ret value is discarded; the cast throws InvalidCastException if @id
            // comes back as DBNull.
            return (int)parameters[0].Value;
        }
        /// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_templates model)
		{
			int ret=0;
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@tmpName", SqlDbType.VarChar,100),
					new SqlParameter("@sizeX", SqlDbType.Int,4),
					new SqlParameter("@sizeY", SqlDbType.Int,4),
					new SqlParameter("@barCodeSizeX", SqlDbType.Int,4),
					new SqlParameter("@barCodeSizeY", SqlDbType.Int,4),
					new SqlParameter("@barCodePostionX", SqlDbType.Int,4),
					new SqlParameter("@barCodePostionY", SqlDbType.Int,4),
					new SqlParameter("@BarCodePostion", SqlDbType.Int,4),
					new SqlParameter("@HasBarCodeTitle", SqlDbType.Bit,1),
					new SqlParameter("@BarCodeType", SqlDbType.VarChar,50),
					new SqlParameter("@cutline", SqlDbType.Image),
					new SqlParameter("@IsHiddenBarCode", SqlDbType.Int,4)};
			// The row to change is picked by model.id, and every other column is replaced with the
			// model's current values, including cutline.
			parameters[0].Value = model.id;
			parameters[1].Value = model.tmpName;
			parameters[2].Value = model.sizeX;
			parameters[3].Value = model.sizeY;
			parameters[4].Value = model.barCodeSizeX;
			parameters[5].Value = model.barCodeSizeY;
			parameters[6].Value = model.barCodePostionX;
			parameters[7].Value = model.barCodePostionY;
			parameters[8].Value = model.BarCodePostion;
			parameters[9].Value = model.HasBarCodeTitle;
			parameters[10].Value = model.BarCodeType;
			parameters[11].Value = model.cutline;
            parameters[12].Value = model.IsHiddenBarCode;

			DbHelperSQL.RunProcedure("SP_brareto_templates_Update",parameters,out ret);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {

            int ret = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            // Only the id is passed; anything else the procedure removes is decided in
            // SP_brareto_templates_Delete.
            DbHelperSQL.RunProcedure("SP_brareto_templates_Delete", parameters, out ret);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ScaleDataGather.Model.brareto_templates GetModel(int id)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            ScaleDataGather.Model.brareto_templates model = new ScaleDataGather.Model.brareto_templates();
            // The procedure's first table is read; with no rows the method returns null and the
            // empty model is dropped.
            DataSet ds = DbHelperSQL.RunProcedure("SP_brareto_templates_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull column becomes an empty string through ToString, so each guarded field
                // is skipped and keeps the model's default.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                model.tmpName = ds.Tables[0].Rows[0]["tmpName"].ToString();
                if (ds.Tables[0].Rows[0]["sizeX"].ToString() != "")
                {
                    model.sizeX = int.Parse(ds.Tables[0].Rows[0]["sizeX"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sizeY"].ToString() != "")
                {
                    model.sizeY = int.Parse(ds.Tables[0].Rows[0]["sizeY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["barCodeSizeX"].ToString() != "")
                {
                    model.barCodeSizeX = int.Parse(ds.Tables[0].Rows[0]["barCodeSizeX"].ToString());
                }
                if (ds.Tables[0].Rows[0]["barCodeSizeY"].ToString() != "")
                {
                    model.barCodeSizeY = int.Parse(ds.Tables[0].Rows[0]["barCodeSizeY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["barCodePostionX"].ToString() != "")
                {
                    model.barCodePostionX = int.Parse(ds.Tables[0].Rows[0]["barCodePostionX"].ToString());
                }
                if (ds.Tables[0].Rows[0]["barCodePostionY"].ToString() != "")
                {
                    model.barCodePostionY = int.Parse(ds.Tables[0].Rows[0]["barCodePostionY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BarCodePostion"].ToString() != "")
                {
                    model.BarCodePostion = int.Parse(ds.Tables[0].Rows[0]["BarCodePostion"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HasBarCodeTitle"].ToString() != "")
                {
                    // Accepts "1" or any casing of "true", which covers how a bit column prints.
                    // Any other non-empty text sets false.
                    if ((ds.Tables[0].Rows[0]["HasBarCodeTitle"].ToString() == "1") || (ds.Tables[0].Rows[0]["HasBarCodeTitle"].ToString().ToLower() == "true"))
                    {
                        model.HasBarCodeTitle = true;
                    }
                    else
                    {
                        model.HasBarCodeTitle = false;
                    }
                }
                model.BarCodeType = ds.Tables[0].Rows[0]["BarCodeType"].ToString();
                // A null blob prints as empty and is skipped; otherwise the column value is cast
                // straight to a byte array.
                if (ds.Tables[0].Rows[0]["cutline"].ToString() != "")
                {
                    model.cutline = (byte[])ds.Tables[0].Rows[0]["cutline"];
                }
                // Unlike the other fields, a null IsHiddenBarCode is set to 0 explicitly instead
                // of being left at the model default.
                if (ds.Tables[0].Rows[0]["IsHiddenBarCode"].ToString() != "")
                {
                    model.IsHiddenBarCode = int.Parse(ds.Tables[0].Rows[0]["IsHiddenBarCode"].ToString());
                }
                else
                {
                    model.IsHiddenBarCode = 0;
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,tmpName,sizeX,sizeY,barCodeSizeX,barCodeSizeY,barCodePostionX,barCodePostionY,BarCodePostion,HasBarCodeTitle,BarCodeType,cutline,IsHiddenBarCode ");
            strSql.Append(" FROM brareto_templates ");
            // Blank strWhere returns every template, cutline blobs included; a null strWhere
            // throws at Trim, and other text is appended after " where " as it is.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion
    }
}
