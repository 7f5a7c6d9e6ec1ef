/*
 * Contract for basic-settings records: CRUD by integer ID plus a lookup by user name, a max-ID
 * query, a DateTime read, and filtered or top-N ordered DataSet listings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层BasicSettings
	/// </summary>
	public interface Ixmsdd_BasicSettings
	{
		int GetMaxId();
		bool Exists(int ID);
		int Add(brareto_BasicSettings model);
		void Update(brareto_BasicSettings model);
		void Delete(int ID);
		brareto_BasicSettings GetModel(int ID);
		brareto_BasicSettings GetModelByUserName(string username);
		DataSet GetList(string strWhere);
		DateTime GetDateTime();
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
