/*
 * Returns one page of rows plus the total row and page counts, by two routes. The first GetList
 * pages an Access source with plain SQL. It counts matching rows and works out the page count,
 * then takes TOP rows and skips earlier pages with a NOT IN subquery on the primary key. The
 * second hands paging to the SQL Server procedure SP_ViewPage through DbHelperSQL, turning the
 * order text into a SortType code and reading the totals from output parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
using ScaleDataGather.IDAL;

namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_ViewPage
	/// </summary>
	public class brareto_ViewPage:Ixmsdd_ViewPage
	{
        /// <summary>
		/// 获得分页数据列表(OleDb)
		/// </summary>
		/// <param name="TableName">表名</param>
		/// <param name="PrimaryKey">主键</param>
		/// <param name="FieldList">字段</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="strOrder">排序条件</param>
		/// <param name="PageSize">每页大小</param>
		/// <param name="PageIndex">当前页码数</param>
		/// <param name="TotalCount">返回总记录数</param>
		/// <param name="TotalPageCount">返回总页码数</param>
		/// <returns></returns>
		public DataSet GetList(string TableName, string PrimaryKey, string FieldList, string strWhere, string strOrder, int PageSize, int PageIndex, out int TotalCount, out int TotalPageCount)
		{
            // V_Forms is swapped for a derived table that joins forms to goods and supplier. The
            // left outer joins keep forms whose goods or supplier is missing. The count and page
            // queries both reuse TableName.
            if (TableName.Trim().Equals("V_Forms"))
            {
                TableName = " ( SELECT A.ID, A.FormID, B.GoodsDesc, B.Material, A.Unit, A.Gross, A.Suttle, A.Tare, A.Amount, A.UnitWeight, A.TotalValue, A.Price, D.Supplier, A.UserName,   A.CreateTime, A.isactive FROM ((brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID )" 
                    +"LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID)) as querytable";
            }
			string cmdText = "";
			string strOrderRev="";
		    int tempPageSize=PageSize;
            try
			{
				// " 1=1" keeps the Where and "and" joins valid when no filter is given. strOrder
				// must not be null, and an empty value falls back to the primary key descending.
				if (strWhere == null || strWhere == "")
					strWhere = " 1=1";
				strOrder=strOrder.ToLower();
				if(strOrder == "")
					strOrder=PrimaryKey + " desc";
				if(strOrder.IndexOf("desc")!=-1)
				{
					strOrderRev=strOrder.Replace("desc","asc");
				}
				else
				{
					strOrderRev=strOrder.Replace("asc","");
					strOrderRev+=" desc";
				}
				cmdText = "Select Count(*) From " + TableName + " Where " + strWhere;
				TotalCount = Convert.ToInt32(Maticsoft.DBUtility.DbHelperOleDb.GetSingle(cmdText));
				// The page count rounds up, and the last page gets a smaller TOP. TotalCount 23
				// with PageSize 10 gives 3 pages, and PageIndex 3 uses TOP 3. PageSize must be
				// non-zero.
				if(TotalCount%PageSize==0)
				{
					TotalPageCount=TotalCount/PageSize;
				}
				else
				{
					TotalPageCount=TotalCount/PageSize+1;
				    if (PageIndex==TotalPageCount)
					{
                        tempPageSize = TotalCount % PageSize; 
						
						
					}
				}
				// With no matching rows TotalPageCount is 0, so PageIndex drops to 0 and is then
				// raised to 1.
				if(PageIndex > TotalPageCount)
				{
					PageIndex = TotalPageCount;
				}
				if(PageIndex<1)
				{
					PageIndex = 1;
				}
				if(PageIndex==1)
				{
				
					cmdText = "Select Top "+ tempPageSize +" "+ FieldList + " From " + TableName+" where "+strWhere+  " order by " + strOrder;
				}
				else
				{
                    // Later pages skip the keys of all earlier pages. PageSize 10 with PageIndex 3
                    // takes the first 20 keys in strOrder and returns up to 10 rows not among
                    // them, so PrimaryKey must be unique.
                    cmdText = "Select top " + tempPageSize + " " + FieldList +
					"  From " + TableName + " where " + strWhere + " and " + PrimaryKey + " not in " + 
					" (  Select Top " + (PageSize*(PageIndex-1)).ToString() + " " + PrimaryKey + " from " + TableName + " where " + strWhere + " order by " + strOrder + ") order by " +strOrder;


				}

				return Maticsoft.DBUtility.DbHelperOleDb.Query(cmdText);
			}
			catch(Exception ee)
			{
				throw ee;
			}
		}

		/// <summary> 	
		/// 获得分页数据列表(SQL2005 应用程序块)
		/// </summary>
		/// <param name="TableName">表名</param>
		/// <param name="PrimaryKey">主键</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="strOrder">排序条件</param>
		/// <param name="PageSize">每页大小</param>
		/// <param name="PageIndex">当前页码数</param>
		/// <param name="TotalCount">返回总记录数</param>
		/// <param name="TotalPageCount">返回总页码数</param>
		/// <returns></returns>
		public DataSet GetList(string TableName, string PrimaryKey, string strWhere, string strOrder, int PageSize, int PageIndex, out int TotalCount, out int TotalPageCount)
		{
			// Null or empty order text stays DESC. A comma list such as "A,B desc" is Multinomial.
			// Exactly two space-separated words ending in "asc", like "Name asc", give ASC.
			// Anything else, including "Name" alone, stays DESC.
			SortType sort=SortType.DESC;//默认最后一个字段是降序
			//strOrder 为空 降序否
            if (((strOrder != null) && (strOrder.Split(',').Length > 1)))
            {
                sort = SortType.Multinomial;
            }
            else
            {
				if (strOrder==null||"".Equals( strOrder))
					sort=SortType.DESC;
				else if (strOrder.ToLower().IndexOf("asc")>=0)
				{
					string[] SortStr = strOrder.ToLower().Split(' ');
					if (2 == SortStr.Length && SortStr[1].Equals("asc"))
						sort=SortType.ASC;
				}
            }
			

			//创建Command
			SqlParameter[] parameters = {
					new SqlParameter("@TableName", SqlDbType.VarChar, 255),
					new SqlParameter("@FieldList", SqlDbType.VarChar, 255),
					new SqlParameter("@PrimaryKey", SqlDbType.VarChar, 255),
					new SqlParameter("@Where", SqlDbType.VarChar, 1000),
					new SqlParameter("@Order", SqlDbType.VarChar, 255),
					new SqlParameter("@SortType", SqlDbType.Int),
					new SqlParameter("@RecorderCount", SqlDbType.Int),
                    new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@TotalPageCount", SqlDbType.Int)};

		parameters[0].Value = TableName;
		parameters[1].Value = " * ";
		parameters[2].Value = PrimaryKey;
		parameters[3].Value = strWhere;
		parameters[4].Value = strOrder;
		// SortType values 1 to 3 go out as plain integers, so their numbering must agree with what
		// SP_ViewPage expects. FieldList is fixed to all columns.
		parameters[5].Value = (int)sort;
		parameters[6].Value = 0;
		parameters[7].Value = PageSize;
		parameters[8].Value = PageIndex;
		parameters[9].Direction = ParameterDirection.Output;
		parameters[10].Direction = ParameterDirection.Output;
			//创建DataSet
		DataSet ds = DbHelperSQL.RunProcedure("SP_ViewPage", parameters, "ds");
		// The casts require the procedure to set both output parameters to integers.
		TotalCount = (Int32)parameters[9].Value;
		TotalPageCount = (Int32)parameters[10].Value;
		return ds;
		}

		/// <summary>
		/// 指定查询排序枚举
		/// </summary>
		public enum SortType {
			/// <summary>
			/// 升序排序
			/// </summary>
			ASC=1,
			/// <summary>
			/// 降序排序
			/// </summary>
			DESC=2,

			/// <summary>
			/// 多排序
			/// </summary>
			Multinomial=3
		}
		
	}
}
