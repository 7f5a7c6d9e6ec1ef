/*
 * Builds detail reports of active weighing forms for a time range. Each of the three public
 * methods passes its own column list and weighing kind to the shared Report method. Report joins
 * goods and suppliers, can filter by one goods or supplier ID, sorts by the grouping column and
 * names the result table after the report.
 */
using System;
using System.Data;
using System.Data.OleDb;
using ScaleDataGather.IDAL;
using Maticsoft.DBUtility;
namespace ScaleDataGather.AccessDAL
{
	/// <summary>
	/// 数据访问类:brareto_Report
	/// TypeID 1 按商品(ID=GoodsID), 2 按供应商(ID=SupplierID); ID为0时全部。只取有效单,按分组列排序。
	/// </summary>
	public class brareto_Report:Ixmsdd_Report
	{
		#region  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 得到计重的明细表，按批次统计
		/// </summary>
		public DataSet ReportWeighting(int TypeID, int ID,DateTime beginTime,DateTime endTime)
		{
			return Report("A.FormID, B.GoodsDesc, B.Material, A.Gross, A.Suttle, A.Tare, A.Unit, D.Supplier, A.CreateTime", 2, TypeID, ID, beginTime, endTime, "ReportWeighting");
		}

		/// <summary>
		/// 得到计数的明细表，按批次统计
		/// </summary>
		public DataSet ReportCounting(int TypeID, int ID, DateTime beginTime, DateTime endTime)
		{
			return Report("A.FormID, B.GoodsDesc, B.Material, A.Amount, A.Gross, A.Suttle, A.UnitWeight, A.Unit, D.Supplier, A.CreateTime", 1, TypeID, ID, beginTime, endTime, "ReportCounting");
		}

		/// <summary>
		/// 计价的明细表
		/// </summary>
		public DataSet ReportPriceing(int TypeID, int ID, DateTime beginTime, DateTime endTime)
		{
			return Report("A.FormID, B.GoodsDesc, B.Material, A.TotalValue, A.Suttle, A.Price, A.Unit, D.Supplier, A.CreateTime", 3, TypeID, ID, beginTime, endTime, "ReportPriceing");
		}

		/// <summary>
		/// 某类称重单(WeightID)在时间段内的明细
		/// </summary>
		private static DataSet Report(string fields, int WeightID, int TypeID, int ID, DateTime beginTime, DateTime endTime, string tableName)
		{
			// WeightID is written into the text as a number (2 for weighing, 1 for counting, 3 for
			// pricing, as the callers pass it). isactive accepts both 1 and -1 as active. Both
			// time bounds are inclusive, so a form stamped exactly at endTime is included.
			string strSql = "SELECT " + fields
				+ " FROM ((brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID)"
				+ " LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID)"
				+ " WHERE A.WeightID=" + WeightID + " and (A.isactive=1 or A.isactive=-1) and A.CreateTime>=@beginTime and A.CreateTime<=@endTime";
			OleDbParameter[] parameters = {
					new OleDbParameter("@beginTime", OleDbType.Date),
					new OleDbParameter("@endTime", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = beginTime;
			parameters[1].Value = endTime;
			parameters[2].Value = ID;
			// With an ID of 0 the @ID filter is left out, so the array is cut to the two date
			// parameters to match the placeholders, which bind by position.
			if(ID==0)
			{
				Array.Resize(ref parameters, 2);
			}
			else
			{
				// TypeID 2 filters by supplier; any other TypeID filters by goods.
				strSql += TypeID == 2 ? " and A.SupplierID=@ID" : " and A.GoodsID=@ID";
			}
			// Rows are grouped by the supplier name for TypeID 2 and by goods material otherwise,
			// then ordered by time within each group.
			strSql += TypeID == 2 ? " ORDER BY D.Supplier, A.CreateTime" : " ORDER BY B.Material, A.CreateTime";
			DataSet ds = DbHelperOleDb.Query(strSql, parameters);
			// The table is renamed to the report name the caller gave, so each report's DataSet
			// carries its own table name.
			ds.Tables[0].TableName = tableName;
			return ds;
		}

		#endregion ExtensionMethod
		#endregion  BasicMethod
	}
}
