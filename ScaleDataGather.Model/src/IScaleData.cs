/*
 * Read-only contract for window data: GW, NW, TW and Unit as strings, plus DisplayValue and
 * DisplayUnit text.
 */
using System;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 抽象的窗口数据类。
    /// </summary>
    public interface IScaleData
    {
        String DisplayValue();

        String DisplayUnit();

        string GW { get; }
        string NW { get; }
        string TW { get; }

        string Unit { get; }

        string ToString();
    }
}
