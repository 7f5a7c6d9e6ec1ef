/*
 * Contract for records keyed by int PopedomID: CRUD plus filtered and top-N ordered DataSet
 * listings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Popedom
	/// </summary>
	public interface Ixmsdd_Popedom
	{
		bool Exists(int PopedomID);
		int Add(brareto_Popedom model);
		void Update(brareto_Popedom model);
		void Delete(int PopedomID);
		brareto_Popedom GetModel(int PopedomID);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
