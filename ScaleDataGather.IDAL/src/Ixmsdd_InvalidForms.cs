/*
 * Contract for the two inactive-form report queries, split by weighing mode. brareto_InvalidForms
 * implements it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层InvalidForms
	/// </summary>
	public interface Ixmsdd_InvalidForms
	{
		DataSet GetWeightingInvaildForm();
		DataSet GetCountingInvaildForm();
	}
}
