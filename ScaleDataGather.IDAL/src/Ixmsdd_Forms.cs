/*
 * Contract for form records keyed by a string FormID together with an int ID. It covers CRUD on
 * that pair, lookups by either key alone, a per-user count, listings, and Active, which sets a
 * form's active flag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Forms
	/// </summary>
	public interface Ixmsdd_Forms
	{
		bool Exists(string FormID, int ID);
		int HasCount(string username);
		int Add(brareto_Forms model);
		void Update(brareto_Forms model);
		void Delete(string FormID, int ID);
		brareto_Forms GetModel(string FormID, int ID);
		brareto_Forms GetModel(int ID);
		brareto_Forms GetModelByFormID(string FormID);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
		void Active(int id, string fromID, bool isActive);
	}
}
