/*
 * Swapping the operands sorts by ver in descending order under the same string comparison, so "9"
 * comes before "10".
 */
using System;
using System.Collections.Generic;

namespace ScaleDataGather.Model
{
	/// <summary>
	/// 对ServerDBVersion的Ver属性按降序排序
	/// </summary>
    public class SortDESC : IComparer<ServerDBVersion>
    {
        public int Compare(ServerDBVersion verX, ServerDBVersion verY)
        {
            return verY.ver.CompareTo(verX.ver);
        }      

    }
}
