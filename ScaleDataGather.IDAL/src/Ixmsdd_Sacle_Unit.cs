/*
 * Contract for unit records keyed by int UnitID: CRUD, a max-ID query and one filtered listing,
 * with no top-N overload.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Sacle_Unit
	/// </summary>
	public interface Ixmsdd_Sacle_Unit
	{
		int GetMaxId();
		bool Exists(int UnitID);
		int Add(brareto_Sacle_Unit model);
		void Update(brareto_Sacle_Unit model);
		void Delete(int UnitID);
		brareto_Sacle_Unit GetModel(int UnitID);
		DataSet GetList(string strWhere);
	}
}
