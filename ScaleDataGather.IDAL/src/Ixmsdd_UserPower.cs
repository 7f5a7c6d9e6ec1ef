/*
 * Contract for user power records keyed by int ID: CRUD, an InsertOrUpdate that takes a whole
 * model, a max-ID query, and filtered or top-N ordered listings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层UserPower
	/// </summary>
	public interface Ixmsdd_UserPower
	{
		int GetMaxId();
		bool Exists(int ID);
		void InsertOrUpdate(brareto_UserPower model);
		int Add(brareto_UserPower model);
		void Update(brareto_UserPower model);
		void Delete(int ID);
		brareto_UserPower GetModel(int ID);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
