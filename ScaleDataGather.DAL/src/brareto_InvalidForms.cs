/*
 * Runs two fixed report queries over brareto_Forms rows whose isactive is 0, each returned newest
 * first through DbHelperSQL.Query. Each row carries the goods description and supplier name from
 * joined tables. The two queries split on WeightID. The weighing one takes every WeightID except 1
 * and returns Price and TotalValue, while the counting one takes only WeightID 1 and returns
 * Amount instead. Neither takes parameters.
 */
using System.Data;
using Maticsoft.DBUtility;
using ScaleDataGather.IDAL;
namespace ScaleDataGather.DAL
{
	/// <summary>
	/// 数据访问类:brareto_InvalidForms
	/// </summary>
	public class brareto_InvalidForms:Ixmsdd_InvalidForms
	{
		/// <summary>
		/// 获得称重报表的无效数据集
		/// </summary>
		public DataSet GetWeightingInvaildForm()
		{
			// The INNER JOINs drop any form whose GoodsID or SupplierID has no match. A form with
			// a NULL WeightID fails both "<> 1" and "= 1", so neither query returns it.
			string cmdText = "select brareto_Forms.FormID, brareto_Goods.GoodsDesc,brareto_Forms.Gross,brareto_Forms.Tare,brareto_Forms.Suttle,"
				+"brareto_Forms.Price,brareto_Forms.TotalValue,brareto_Supplier.Supplier,brareto_Forms.UserName, brareto_Forms.CreateTime "
				+"from brareto_Forms INNER JOIN brareto_Goods ON brareto_Forms.GoodsID =brareto_Goods.GoodsID INNER JOIN brareto_Supplier ON "
				+"brareto_Forms.SupplierID =brareto_Supplier.SupplierID "
				+"WHERE brareto_Forms.isactive = 0 and brareto_Forms.WeightID <> 1 order by brareto_Forms.CreateTime DESC";
			return DbHelperSQL.Query(cmdText);
		}

		/// <summary>
		/// 获得计重报表的无效数据集
		/// </summary>
		public DataSet GetCountingInvaildForm()
		{
			string cmdText = "SELECT brareto_Forms.FormID, brareto_Goods.GoodsDesc, brareto_Forms.Gross, brareto_Forms.Tare,"
				+"brareto_Forms.Suttle, brareto_Forms.Amount, brareto_Supplier.Supplier, brareto_Forms.UserName, brareto_Forms.CreateTime "
				+"FROM brareto_Forms INNER JOIN brareto_Goods ON brareto_Forms.GoodsID = brareto_Goods.GoodsID INNER JOIN brareto_Supplier ON "
				+"brareto_Forms.SupplierID = brareto_Supplier.SupplierID "
				+"WHERE brareto_Forms.isactive = 0 and brareto_Forms.WeightID = 1 ORDER BY brareto_Forms.CreateTime DESC ";
			return DbHelperSQL.Query(cmdText);
		}
	}
}
