/*
 * Contract for template records keyed by int id: add, update, delete, get one model, and a
 * filtered DataSet listing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层templates
	/// </summary>
	public interface Ixmsdd_templates
	{
		int Add(brareto_templates model);
		void Update(brareto_templates model);
		void Delete(int id);
		brareto_templates GetModel(int id);
		DataSet GetList(string strWhere);
	}
}
