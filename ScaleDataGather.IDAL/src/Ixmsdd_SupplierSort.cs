/*
 * Contract for supplier sort records keyed by int SortID, with CRUD and one filtered listing.
 * brareto_SupplierSort implements it through stored procedures.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层SupplierSort
	/// </summary>
	public interface Ixmsdd_SupplierSort
	{
		bool Exists(int SortID);
		int Add(brareto_SupplierSort model);
		void Update(brareto_SupplierSort model);
		void Delete(int SortID);
		brareto_SupplierSort GetModel(int SortID);
		DataSet GetList(string strWhere);
	}
}
