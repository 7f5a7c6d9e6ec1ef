/*
 * Contract for interface setting records keyed by int ID: CRUD, a filtered listing, a separate
 * GetListOrder listing, and a top-N ordered listing, all as DataSets.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层InterfaceSetting
	/// </summary>
	public interface Ixmsdd_InterfaceSetting
	{
		bool Exists(int ID);
		int Add(brareto_InterfaceSetting model);
		void Update(brareto_InterfaceSetting model);
		void Delete(int ID);
		brareto_InterfaceSetting GetModel(int ID);
		DataSet GetList(string strWhere);
		DataSet GetListOrder(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
