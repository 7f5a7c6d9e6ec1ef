/*
 * Contract for paged reads of a named table. Given its key, an optional field list, a filter, an
 * order, a page size and a page index, it returns one page and reports the total rows and pages
 * through out parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层ViewPage
	/// </summary>
	public interface Ixmsdd_ViewPage
	{
		DataSet GetList(string TableName, string PrimaryKey, string FieldList, string strWhere, string strOrder, int PageSize, int PageIndex, out int TotalCount, out int TotalPageCount);
		DataSet GetList(string TableName, string PrimaryKey, string strWhere, string strOrder, int PageSize, int PageIndex, out int TotalCount, out int TotalPageCount);
	}
}
