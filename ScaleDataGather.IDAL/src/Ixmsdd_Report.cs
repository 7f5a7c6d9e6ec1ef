/*
 * Contract for three report queries (weighing, counting and pricing), each filtered by a type ID,
 * an ID and a begin and end time and returned as a DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层Report
	/// </summary>
	public interface Ixmsdd_Report
	{
		DataSet ReportWeighting(int TypeID, int ID, DateTime beginTime, DateTime endTime);
		DataSet ReportCounting(int TypeID, int ID, DateTime beginTime, DateTime endTime);
		DataSet ReportPriceing(int TypeID, int ID, DateTime beginTime, DateTime endTime);
	}
}
