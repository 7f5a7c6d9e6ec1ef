/*
 * Contract for supplier records keyed by int SupplierID, with CRUD and one filtered listing.
 * brareto_Supplier implements it through stored procedures.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Supplier
	/// </summary>
	public interface Ixmsdd_Supplier
	{
		bool Exists(int SupplierID);
		int Add(brareto_Supplier model);
		void Update(brareto_Supplier model);
		void Delete(int SupplierID);
		brareto_Supplier GetModel(int SupplierID);
		DataSet GetList(string strWhere);
	}
}
