/*
 * Contract for a connection check, a version check that takes a language, the latest version
 * record, and running a list of SQL strings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层DBVersion
	/// </summary>
	public interface Ixmsdd_DBVersion
	{
		bool ConnectionIsOpen();
		void CheckDB_Version(string language);
		brareto_DBVersion GetLastModel();
		bool ExecuteSQL(List<string> listSQL);
	}
}
