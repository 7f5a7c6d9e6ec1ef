/*
 * Contract for goods sort records keyed by int SortID. The DAL class brareto_GoodsSort implements
 * it, and there Add returns the new SortID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层GoodsSort
	/// </summary>
	public interface Ixmsdd_GoodsSort
	{
		bool Exists(int SortID);
		int Add(brareto_GoodsSort model);
		void Update(brareto_GoodsSort model);
		void Delete(int SortID);
		brareto_GoodsSort GetModel(int SortID);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
