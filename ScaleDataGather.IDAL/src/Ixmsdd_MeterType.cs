/*
 * Contract for meter type records keyed by int MeterTypeID: CRUD plus filtered and top-N ordered
 * DataSet listings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层MeterType
	/// </summary>
	public interface Ixmsdd_MeterType
	{
		bool Exists(int MeterTypeID);
		int Add(brareto_MeterType model);
		void Update(brareto_MeterType model);
		void Delete(int MeterTypeID);
		brareto_MeterType GetModel(int MeterTypeID);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
