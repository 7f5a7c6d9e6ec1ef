/*
 * Orders ServerDBVersion items by ver using string comparison, so "10" sorts before "9"; a null
 * item throws.
 */
using System;
using System.Collections.Generic;

namespace ScaleDataGather.Model
{
	/// <summary>
	/// 对ServerDBVersion的Ver属性按升序排序
	/// </summary>
    public class SortASC:IComparer<ServerDBVersion > 
    {
        public int Compare(ServerDBVersion verX, ServerDBVersion verY)
        {
            return verX.ver.CompareTo(verY.ver);
        }
    }
}
