/*
 * Contract for label records: add, get by id, a filtered listing, and deletion by template id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Lable
	/// </summary>
	public interface Ixmsdd_Lable
	{
		int Add(brareto_Lable model);
		void DeleteByTemplatesID(int id);
		brareto_Lable GetModel(int id);
		DataSet GetList(string strWhere);
	}
}
