/*
 * Contract for meter records keyed by int MeterID: CRUD, a max-ID query, and filtered or top-N
 * ordered DataSet listings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Meter
	/// </summary>
	public interface Ixmsdd_Meter
	{
		int GetMaxId();
		bool Exists(int MeterID);
		int Add(brareto_Meter model);
		void Update(brareto_Meter model);
		void Delete(int MeterID);
		brareto_Meter GetModel(int MeterID);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
