/*
 * Parses one text reading from a scale in weighing mode into gross, net and tare weight strings
 * plus a unit, then formats them for display. The string constructor strips control characters,
 * line breaks and spaces. It then finds each label, number and unit run and extracts the number
 * with a second regex, leaving absent fields null. DisplayValue and DisplayUnit give the net
 * weight and parsed unit, and ToString joins the three weights with labels from InterfaceSettings.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;


/// <summary>
/// 称重
/// </summary>
namespace ScaleDataGather.Model
{
    /// <summary>
    /// 称重模块类
    ///  2014-1-26
    /// </summary>
    public class Weighting : IScaleData
    {
        public const string ScaleUnit = @"((g)|(kg)|(lb)|(oz)|(tl)|(hl)|(t)|(/pcs)|(pcs))";

        private string gw = null;
        private string nw = null;
        private string tw = null;
        private string unit = null;

        //无参构造
        public Weighting() { }

        //有参构造
        public Weighting(string str)
        {
            // Whitespace must be removed first because the patterns allow no gaps between label,
            // number and unit; a null str throws here.
            str = str.Replace("\x02", "").Replace("\x03", "").Replace("\r", "")
                .Replace("\n", "").Replace(" ", "");


            Match match = Regex.Match(str, @"G.W.:+[.\d+-]+" + ScaleUnit);

            if (match.Success)
            {
                // The first character must not be G, W, colon or plus, and a dot of the label is
                // followed by a letter or colon, so the match starts at the number: "G.W.:12.5kg"
                // gives "12.5".
                gw = Regex.Match(match.Value, @"[^GW:+][.\d+-]+").Value;
            }

            // The dots in the label are regex wildcards, so any character may stand in those two
            // places.
            match = Regex.Match(str, @"N.W.:+[.\d+-]+" + ScaleUnit);

            if (match.Success)
            {
                nw = Regex.Match(match.Value, @"[^NW:+][.\d+-]+").Value;
            }

            match = Regex.Match(str, @"T.W.:+[.\d+-]+" + ScaleUnit);
            if (match.Success)
            {
                tw = Regex.Match(match.Value, @"[^TW:+][.\d+-]+").Value;
            }

            // First unit token anywhere in the text, so all three weights are shown with this one
            // shared unit.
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

        public string Unit
        {
            get { return unit; }
        }

        #region IScaleData 成员

        public string DisplayValue()
        {
            // Net weight is the displayed value; it is null when the reading had no net field.
            return nw;
        }

        public string DisplayUnit()
        {
            return unit;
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
            return sb.ToString();
        }
        #endregion
    }
}
