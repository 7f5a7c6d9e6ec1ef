/*
 * Reads and writes rows of the brareto_Goods table through the static DbHelperOleDb helpers, as
 * the IDAL.Ixmsdd_Goods implementation. Each method builds one SQL statement in a StringBuilder,
 * fills an OleDbParameter array where needed, and hands both to a single helper call, so nothing
 * is kept between calls. Rows come back either as a mapped Model.brareto_Goods or as a raw
 * DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_Goods
	/// </summary>
	public class brareto_Goods:IDAL.Ixmsdd_Goods
    {
		public brareto_Goods()
		{}
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int GoodsID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from [brareto_Goods] ");
            // GoodsID is an int written straight into the SQL text instead of bound as a
            // parameter; for example, 7 gives "WHERE GoodsID=7".
            strSql.Append(" WHERE GoodsID=" + GoodsID + "");
            return DbHelperOleDb.Exists(strSql.ToString());
        }

        /// <summary>
        /// 物料号是否存在
        /// </summary>
        /// <param name="materialNo"></param>
        /// <returns></returns>
        public bool GoodMaterialIsExists(string materialNo)
        {
            // OLE DB binds parameters by position, so the order of this array has to follow the
            // order of the placeholders in the SQL text; the same holds for every parameter array
            // below.
            OleDbParameter[] parameters ={
                new OleDbParameter("@Material",OleDbType.VarChar,100)
            };
            parameters[0].Value = materialNo;
            // Only rows whose isactive is 1 or -1 are counted, so both common encodings of true
            // match; a material held only by rows with isactive 0 reports false.
            string sql = "SELECT count(*) FROM [brareto_Goods] WHERE Material=@Material and (isactive=1 or isactive=-1)";
            // The count comes back as an object and is converted; any count above zero, for
            // example 2 duplicate rows, yields true.
            int result=Convert.ToInt32(DbHelperOleDb.GetSingle(sql, parameters));
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Goods model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [brareto_Goods](");
			strSql.Append("[SortID],[Material],[GoodsDesc],[IsActive],[CreateDate])");
			strSql.Append("VALUES (");
			// CreateDate is filled by the database's now() rather than from model.CreateDate,
			// which is why there are four parameters for five columns.
			strSql.Append("@SortID,@Material,@GoodsDesc,@IsActive,now() )");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4),
					new OleDbParameter("@Material", OleDbType.VarChar,100),
					new OleDbParameter("@GoodsDesc", OleDbType.VarChar,250),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2)};
			parameters[0].Value = model.SortID;
			parameters[1].Value = model.Material;
			parameters[2].Value = model.GoodsDesc;
			parameters[3].Value = model.IsActive;

			// The table name goes with the insert to the helper, and the int it returns is passed
			// back to the caller unchanged.
			return DbHelperOleDb.InsertSqlTranIdentity(strSql.ToString(), "brareto_Goods", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Goods model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [brareto_Goods] SET ");
			// Every column, CreateDate included, is overwritten from the model, so the caller has
			// to supply the stored CreateDate (for example from GetModel) to keep it.
			strSql.Append("[SortID] = @SortID,Material=@Material,[GoodsDesc] = @GoodsDesc,[IsActive] = @IsActive,[CreateDate] = @CreateDate");
			strSql.Append(" WHERE GoodsID=@GoodsID ");
			// GoodsID comes last because it fills the WHERE placeholder after the five SET
			// placeholders.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SortID", OleDbType.Integer,4),
					new OleDbParameter("@Material", OleDbType.VarChar,100),
					new OleDbParameter("@GoodsDesc", OleDbType.VarChar,250),
					new OleDbParameter("@IsActive", OleDbType.Boolean,2),
					new OleDbParameter("@CreateDate", OleDbType.Date),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4)};
			parameters[0].Value = model.SortID;
			parameters[1].Value = model.Material;
			parameters[2].Value = model.GoodsDesc;
			parameters[3].Value = model.IsActive;
			parameters[4].Value = model.CreateDate;
			parameters[5].Value = model.GoodsID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int GoodsID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// This removes the row outright rather than clearing IsActive.
			strSql.Append("DELETE ");
			strSql.Append(" from [brareto_Goods] ");
			strSql.Append(" WHERE GoodsID=@GoodsID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsID", OleDbType.Integer,4)			};
			parameters[0].Value = GoodsID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Goods GetModel(int GoodsID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT GoodsID,SortID,Material,GoodsDesc,IsActive,CreateDate FROM [brareto_Goods]");
			strSql.Append(" WHERE GoodsID=@GoodsID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsID", OleDbType.Integer,4)			};
			parameters[0].Value = GoodsID;


			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			// Only the first returned row is mapped; with no row the method returns null, so
			// callers must check for it.
			if(ds.Tables[0].Rows.Count>0)
			{
                ScaleDataGather.Model.brareto_Goods model=new ScaleDataGather.Model.brareto_Goods();
				// A DBNull column turns into "" through ToString, so each empty check leaves that
				// property at its default instead of failing in int.Parse.
				if(ds.Tables[0].Rows[0]["GoodsID"].ToString()!="")
				{
					model.GoodsID=int.Parse(ds.Tables[0].Rows[0]["GoodsID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SortID"].ToString()!="")
				{
					model.SortID=int.Parse(ds.Tables[0].Rows[0]["SortID"].ToString());
				}
				model.GoodsDesc=ds.Tables[0].Rows[0]["GoodsDesc"].ToString();
				if(ds.Tables[0].Rows[0]["IsActive"].ToString()!="")
				{
					// "1" or "true" in any case gives true; any other non-empty text, such as "0"
					// or "-1", gives false.
					if((ds.Tables[0].Rows[0]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[0]["IsActive"].ToString().ToLower()=="true"))
					{
						model.IsActive=true;
					}
					else
					{
						model.IsActive=false;
					}
				}
				model.Material=ds.Tables[0].Rows[0]["Material"].ToString();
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
			strSql.Append("select GoodsID,SortID,Material,GoodsDesc,IsActive,CreateDate ");
			strSql.Append(" FROM brareto_Goods ");
			// strWhere must not be null because Trim is called on it; an empty or all-blank string
			// returns every row.
			if(strWhere.Trim()!="")
			{
				// The condition text is appended exactly as the caller wrote it, without the WHERE
				// keyword.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // Top of zero or less leaves out the TOP clause and returns all rows; Top 10 gives
            // "select  top 10 GoodsID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" GoodsID,SortID,Material,GoodsDesc,IsActive,CreateDate ");
            strSql.Append(" FROM brareto_Goods ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder has to hold a valid column list, for
            // example "SortID desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperOleDb.Query(strSql.ToString());
        }
		#endregion  BasicMethod
    }
}
