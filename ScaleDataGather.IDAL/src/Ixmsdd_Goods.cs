/*
 * Contract for goods records keyed by int GoodsID: CRUD, a check whether a material number already
 * exists, and filtered or top-N ordered DataSet listings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Goods
	/// </summary>
	public interface Ixmsdd_Goods
	{
		bool Exists(int GoodsID);
		bool GoodMaterialIsExists(string materialNo);
		int Add(brareto_Goods model);
		void Update(brareto_Goods model);
		void Delete(int GoodsID);
		brareto_Goods GetModel(int GoodsID);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
