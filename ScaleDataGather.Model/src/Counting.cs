/*
 * Parses one text reading from a scale in counting mode into gross, net, tare, unit-weight and
 * total strings plus a unit, then formats them for display. The string constructor strips control
 * characters, line breaks and spaces. For each label it then finds a label, number and unit run
 * and cuts the number out with a second regex; a field whose label is absent stays null.
 * DisplayValue and DisplayUnit report the count, and ToString joins the fields with labels read
 * from InterfaceSettings.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 计数模块
    /// 2014-1-26
    /// </summary>
    public class Counting : IScaleData
    {
        public const string ScaleUnit = @"((g)|(kg)|(lb)|(oz)|(tl)|(hl)|(t)|(/pcs)|(pcs))";

        private string gw = null;
        private string nw = null;
        private string tw = null;
        private string uw = null;
        private string total = null;

        private string unit = null;


        //无参构造
        public Counting() { }

        //有参构造
        public Counting(string str)
        {
            // Spaces and line breaks go first so that a reading like "N.W.: 12.5 kg" still fits
            // the patterns below, which allow no gaps; a null str throws here.
            str = (str.Replace("\x02", "").Replace("\x03", "").Replace("\r", "")
                .Replace("\n", "").Replace(" ", ""));

            //解析毛重
            Match match = Regex.Match(str, @"G.W.:+[.\d+-]+" + ScaleUnit);

            if (match.Success)
            {
                // The first character must not be G, W, colon or plus, so a leading minus is kept
                // and a leading plus is skipped: "G.W.:-3.2kg" gives "-3.2", and "G.W.:+3.2kg"
                // gives "3.2".
                gw = Regex.Match(match.Value, @"[^GW:+][.\d+-]+").Value;
            }

            //解析净重
            match = Regex.Match(str, @"N.W.:+[.\d+-]+" + ScaleUnit);

            if (match.Success)
            {
                nw = Regex.Match(match.Value, @"[^NW:+][.\d+-]+").Value;
            }

            //解析皮重
            match = Regex.Match(str, @"T.W.:+[.\d+-]+" + ScaleUnit);
            if (match.Success)
            {
                tw = Regex.Match(match.Value, @"[^TW:+][.\d+-]+").Value;
            }

            //解析单重
            match = Regex.Match(str, @"U.W.:+[.\d+-]+" + ScaleUnit);

            if (match.Success)
            {
                uw = Regex.Match(match.Value, @"[^UW:+][.\d+-]+").Value;
            }

            //解析总数
            match = Regex.Match(str, @"Total:+[.\d+-]+" + ScaleUnit);

            if (match.Success)
            {
                // The excluded set here lists the letters of Total and the tail uses *, so
                // "Total:25pcs" gives "25" and "Total:5pcs" gives "5".
                total = Regex.Match(match.Value, @"[^Total:+][.\d+-]*").Value;
            }

            //解析单位
            unit = Regex.Match(str, ScaleUnit).Value;
        }

        public string GW
        {
            get { return gw; }
        }

        public string NW
        {
            get { return nw; }
        }

        public string TW
        {
            get { return tw; }
        }

        public string UW
        {
            get { return uw; }
        }

        public string Total
        {
            get { return total; }
        }

        public string Unit
        {
            get { return unit; }
        }

        #region IScaleData 成员

        public string DisplayValue()
        {
            return total;
        }

        public string DisplayUnit()
        {
            // The count is reported in pieces whatever the parsed Unit holds.
            return "pcs";
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(InterfaceSettings.GetInterfaceSettings()
                .GetInterFaceSettingsList()[1].NewDesc + ":" + gw + unit);
            sb.Append(" " + InterfaceSettings.GetInterfaceSettings()
                .GetInterFaceSettingsList()[3].NewDesc + ":" + nw + unit);
            sb.Append(" " + InterfaceSettings.GetInterfaceSettings()
                .GetInterFaceSettingsList()[2].NewDesc + ":" + tw + unit);
            sb.Append(" " + InterfaceSettings.GetInterfaceSettings()
                .GetInterFaceSettingsList()[4].NewDesc + ":" + total);
            // Unit weight gets a literal "/pcs" suffix and total gets no unit; a null field prints
            // as empty text because string concatenation treats null as empty.
            sb.Append(" " + InterfaceSettings.GetInterfaceSettings()
                .GetInterFaceSettingsList()[18].NewDesc + ":" + uw + @"/pcs");
            return sb.ToString();
        }
        #endregion
    }
}
