/*
 * Static helpers for the forms and checks: finding an already open window, collapsing spaces,
 * matching plain decimal and jin-liang-qian weight text, checking a reading against low and high
 * limits, building a font from style flags, and converting a net weight between kg, g and lb.
 * IsLegality chooses its comparison by the format that all three strings match. For the weight
 * format it relies on HongKongNumToInt32 to turn each string into one comparable count. No helper
 * keeps state between calls.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ScaleDataGather.BLL
{
    public class PublicMethod
    {
        /// <summary>
        /// 窗体是否已经打开
        /// </summary>
        public static bool FormIsOpen(string frmName)
        {
            bool retValue = false;
            // Matches on Form.Name, ignoring case. Only the first match is raised and focused, and
            // false means no open form has that name.
            foreach (Form checkForm in Application.OpenForms)
            {
                if (checkForm.Name.ToLower().Equals(frmName.ToLower()))
                {
                    retValue = true;
                    checkForm.BringToFront();
                    checkForm.Focus();
                    break;
                }
            }
            return retValue;
        }

        /// <summary>
        ///  去除多余的空字符串
        /// </summary>
        /// <param name="str">需要替换的字符串</param>
        /// <returns>替换后的空字符串</returns>
        public static string Replace(string str)
        {
            string newStr = str;
            // Each pass turns every pair of spaces into one, and the loop stops once a pass leaves
            // the length unchanged. So "a    b" becomes "a  b", then "a b", and one more pass
            // confirms it. An empty string skips the loop and is returned as is, and tabs and
            // other whitespace are left alone.
            if (!"".Equals(str) || str.Length != 0)
            {
                int oldIndex = 0;
                int newIndex;
                do
                {
                    oldIndex = newStr.Length;
                    newStr = newStr.Replace("  ", " ");
                    newIndex = newStr.Length;
                }
                while (oldIndex != newIndex);
            }
            return newStr;
        }

        /// <summary>
        /// 匹配数字
        /// </summary>
        public static bool IsNumber(string num)
        {
            // Accepts only unsigned digits with an optional fractional part, so "12" and "12.5"
            // match but "-1", ".5" and "12." do not.
            return Regex.IsMatch(num, @"^\d+(\.\d+)?$");
        }

        /// <summary>
        /// 匹配香港计重方式
        /// </summary>
        public static bool IsHongKongNumber(string num)
        {
            // The whole text must be the weight, such as "1-05.12": HongKongNumToInt32 reads all
            // of it.
            return Regex.IsMatch(num, @"^\d+-\d{2}\.\d{2}$");
        }

        /// <summary>
        /// 验证是否合法
        /// </summary>
        public static int IsLegality(string LowValue, string HeightValue, string num)
        {
            //非香港计重方式
            if (IsNumber(LowValue) && IsNumber(HeightValue) && IsNumber(num))
            {
                // Returns 0 when the value lies within the limits, 2 when it lies outside, 3 when
                // the low limit and the value are in different formats, and 4 otherwise. Limits
                // are inclusive, so with limits 10 and 20 a value of 20 gives 0 and 20.1 gives 2.
                decimal Low = Convert.ToDecimal(LowValue);
                decimal Heigth = Convert.ToDecimal(HeightValue);
                decimal Value = Convert.ToDecimal(num);

                if (Value >= Low && Value <= Heigth)
                {
                    return 0;
                }
                return 2;
            }
            else if (IsHongKongNumber(LowValue) && IsHongKongNumber(HeightValue) && IsHongKongNumber(num))
            {
                // As in the decimal branch, a value equal to either limit is within them.
                if (!Num1LessThanNum2(num, LowValue) && !Num1LessThanNum2(HeightValue, num))
                {
                    return 0;
                }
                return 2;
            }
            else if ((IsNumber(LowValue) && IsHongKongNumber(num)) || (IsNumber(num) && IsHongKongNumber(LowValue)))
            {
                // Only LowValue and num are checked for mixed formats here; HeightValue plays no
                // part, so a mismatch involving just the high limit ends in 4.
                return 3;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// num1是否小于num2
        /// </summary>
        public static bool Num1LessThanNum2(string num1, string num2)
        {
            // Both strings must be in the dash-and-dot weight form, because HongKongNumToInt32
            // splits on '-' and '.'. Equal weights return false.
            int iNum1 = HongKongNumToInt32(num1);
            int iNum2 = HongKongNumToInt32(num2);
            if (iNum1 >= iNum2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 把字符串转化为int型数字
        /// </summary>
        public static int HongKongNumToInt32(string num)
        {
            // The jin are the digits before '-', the liang those between '-' and '.', and the qian
            // those after the dot. For "1-05.12" the dash is at 1 and the dot at 4, so the liang
            // are the 2 characters from index 2, "05".
            int Jin = Convert.ToInt32(num.Substring(0, num.IndexOf('-')));
            int liang = Convert.ToInt32(num.Substring(num.IndexOf('-') + 1, num.IndexOf('.') - 1 - num.IndexOf('-')));
            int qian = Convert.ToInt32(num.Substring(num.IndexOf('.') + 1));
            // A jin is 16 liang and a liang 100 of the two digits after the dot (qian, then tenths
            // of a qian), so 1-02.03 gives 1*1600 + 2*100 + 3 = 1803.
            return Jin * 16 * 100 + liang * 100 + qian;
        }

        /// <summary>
        /// 得到字体对象
        /// </summary>
        public static System.Drawing.Font GetFont(string fontFamily, string fontSize, bool bold, bool italic, bool strikeout, bool underline)
        {
            // The font starts with all four styles, and each flag left false strips one. Bold
            // alone goes from Bold|Italic|Underline|Strikeout to Bold after Italic, Strikeout and
            // Underline are removed. fontSize is read with float.Parse in the current culture.
            System.Drawing.Font font = new System.Drawing.Font(new System.Drawing.FontFamily(fontFamily), float.Parse(fontSize), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Strikeout);
            if (!italic)
            {
                font = new System.Drawing.Font(font, font.Style & ~System.Drawing.FontStyle.Italic);
            }
            if (!bold)
            {
                font = new System.Drawing.Font(font, font.Style & ~System.Drawing.FontStyle.Bold);
            }
            if (!strikeout)
            {
                font = new System.Drawing.Font(font, font.Style & ~System.Drawing.FontStyle.Strikeout);
            }
            if (!underline)
            {
                font = new System.Drawing.Font(font, font.Style & ~System.Drawing.FontStyle.Underline);
            }
            return font;
        }

        /// <summary>
        /// 取得转换后的重量值
        /// </summary>
        public static string ChangeUnitInfo(string ChangeUnit, string Suttle, string OldUnit)
        {
            // newSuttle stays 0 when OldUnit is none of "kg", "g" and "lb" (compared
            // case-sensitively) or when Suttle does not parse, since the empty catch discards the
            // error; the result is then "0". A target unit equal to the source, or unknown,
            // returns the parsed value unchanged.
            double newSuttle = 0;
            try
            {
                if (OldUnit == "kg")
                {
                    switch (ChangeUnit)
                    {
                        case "lb":
                            // For example, 2 kg to lb gives 2 * 2.204 = 4.408.
                            newSuttle = double.Parse(Suttle) * 2.204;
                            break;
                        case "g":
                            newSuttle = double.Parse(Suttle) * 1000;
                            break;
                        default:
                            newSuttle = double.Parse(Suttle);
                            break;
                    }
                }
                if (OldUnit == "g")
                {
                    switch (ChangeUnit)
                    {
                        case "lb":
                            newSuttle = double.Parse(Suttle) * 0.0022;
                            break;
                        case "kg":
                            newSuttle = double.Parse(Suttle) * 0.001;
                            break;
                        default:
                            newSuttle = double.Parse(Suttle);
                            break;
                    }
                }
                if (OldUnit == "lb")
                {
                    switch (ChangeUnit)
                    {
                        case "g":
                            newSuttle = double.Parse(Suttle) * 454;
                            break;
                        case "kg":
                            newSuttle = double.Parse(Suttle) * 0.454;
                            break;
                        default:
                            newSuttle = double.Parse(Suttle);
                            break;
                    }
                }
            }
            catch
            {
            }
            // double.ToString uses the current culture, so the decimal separator follows the
            // machine's settings.
            return newSuttle.ToString();
        }
    }
}
