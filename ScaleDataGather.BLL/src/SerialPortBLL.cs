/*
 * Builds a serial port from stored settings and turns the printouts that weighing devices send
 * over it into gross, net and tare strings plus a unit. The settings are set through the
 * properties, and then GetPort creates a port object from them. The static getComPortDataInfo is
 * called again and again with the same reStr variable, so a printout that arrives in several
 * bursts is joined up before it is parsed. The model name picks a branch. Each branch reads the
 * bytes that are waiting, appends them to the buffer, waits for its own end marker, and then pulls
 * values out by field position or by label using regular expressions. GramsPerUnit lets the
 * counting branches restate a unit weight given in grams in the unit of the weight.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Windows.Forms;

namespace ScaleDataGather.BLL
{
    /// <summary>
    /// Holds five port settings as plain values with no checking of any kind; GetPort reads them
    /// only at the moment it is called, so every setter it depends on must run first.
    /// </summary>
    public class SerialPortBLL
    {
        /// <summary>
        /// Port name handed unchanged to the SerialPort constructor.
        /// </summary>
        private string sComPort;
        /// <summary>
        /// Passed as the baud-rate argument; zero, the default, is never replaced here.
        /// </summary>
        private int iBaudRate;
        /// <summary>
        /// Read only by GetPort, where a name that is not a member of the Parity enum makes
        /// Enum.Parse throw.
        /// </summary>
        private string sParity;
        /// <summary>
        /// Passed as the data-bits argument of the SerialPort constructor.
        /// </summary>
        private int iDataBytes;
        /// <summary>
        /// Compared with exact, case-sensitive string equality, so text such as "1.0" or " 1"
        /// matches none of the three accepted values.
        /// </summary>
        private string sStopBit;

        /// <summary>
        /// Leaves the strings null and the numbers zero until the setters are called.
        /// </summary>
        public SerialPortBLL()
        {

        }

        /// <summary>
        /// 端口
        /// </summary>
        public string ComPort
        {
            get { return sComPort; }
            set { sComPort = value; }
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public int  BaudRate
        {
            get { return iBaudRate; }
            set { iBaudRate = value; }
        }

        /// <summary>
        /// 极性
        /// </summary>
        public string aParity
        {
            get { return sParity; }
            set { sParity = value; }
        }

        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBytes
        {
            get { return iDataBytes; }
            set { iDataBytes = value; }
        }

        /// <summary>
        /// 停止位
        /// </summary>
        public string StopBit
        {
            get { return sStopBit; }
            set { sStopBit = value; }
        }

        /// <summary>
        /// Serial Port对象调用
        /// </summary>
        public SerialPort GetPort()
        {
            // Stays null unless one of the three stop-bit branches matches, so callers must test
            // the result before using it.
            SerialPort Port = null;

            // The parity is the one aParity names ("None", "Odd", "Even", "Mark" or "Space"; None
            // when unset). A stop-bit string other than "1", "1.5" or "2" leaves Port null, and a
            // null sStopBit throws here.
            Parity parity = (Parity)Enum.Parse(typeof(Parity), sParity ?? "None", true);
            // The branches are tried in the order one, one and a half, two; the first match builds
            // the port.
            if (sStopBit.Equals("1"))
            {
                // The constructor only records the settings; the returned port is not open.
                Port = new SerialPort(sComPort, iBaudRate, parity, iDataBytes, StopBits.One);
            }
            else if (sStopBit.Equals("1.5"))
            {
                Port = new SerialPort(sComPort, iBaudRate, parity, iDataBytes, StopBits.OnePointFive);
            }
            else if (sStopBit.Equals("2"))
            {
                Port = new SerialPort(sComPort, iBaudRate, parity, iDataBytes, StopBits.Two); 
            }
            // Returns null when the stop-bit text is none of "1", "1.5" or "2".
            return Port;
        }

        /// <summary>
        /// Grams in one kilogram, tonne, pound or ounce, the units a gram unit weight is given in;
        /// 0 for any other unit, in which it keeps its grams.
        /// </summary>
        private static double GramsPerUnit(string unit)
        {
            // Lower-casing makes "KG" and "kg" equal; a null unit throws here, and inside
            // getComPortDataInfo that exception ends up in the empty catch.
            switch (unit.ToLower())
            {
                // Example: a unit weight of 12.5 g with a weighing unit of kg becomes 12.5 / 1000
                // = 0.0125.
                case "kg": return 1000;
                case "t": return 1000000;
                // The international avoirdupois pound of exactly 453.59237 g.
                case "lb": return 453.59237;
                // One sixteenth of that pound: 453.59237 / 16 = 28.349523125.
                case "oz": return 28.349523125;
                // Zero means "no conversion". Every caller tests for a value above zero before
                // dividing, so division by zero cannot happen, and "g" itself falls through to
                // here.
                default: return 0;
            }
        }

        /// <summary>
        /// Called once per burst of received bytes. reStr carries the partial printout between
        /// calls: it is prefixed to the new bytes, set to all the text buffered so far while a record
        /// is incomplete, and cleared to "" once a record is parsed and isSteady is set true. Any
        /// exception is swallowed, so a failed read or a short record leaves the outputs as they
        /// were and isSteady false.
        /// </summary>
        public static void getComPortDataInfo(string MeterModel, ref System.IO.Ports.SerialPort Port, 
            ref string GrossW, ref string NetW, ref string TraeW, ref string reStr,
            ref string sType, ref int iMeterTypeID, ref bool isNetWeight, ref bool isSteady)
        {
            // RTS is switched on at each call before any read, and it is left on afterwards.
            Port.RtsEnable = true;
            // The working text starts as whatever earlier calls left buffered.
            string sPackage = reStr;
            // Cleared at the start so that true means this call, and not an earlier one, completed
            // a record.
            isSteady = false;
            try
            {
                //计数系列
                switch (MeterModel)
                {
                    // Three spellings of the same model share one branch.
                    case "钰恒JCE计数桌秤系列":
                    case "鈺恒JCE計數桌秤系列":
                    case "ZALTARIX JCE Counting Scale Series":
                        // Waiting for one byte first means the array holds at least one byte even
                        // when BytesToRead is still zero.
                        Byte currentValue = Convert.ToByte(Port.ReadByte());
                        Int32 number = Port.BytesToRead;
                        // One slot for the byte already read plus the count waiting at this
                        // moment; bytes that arrive later are left for the next call.
                        byte[] Data = new byte[number + 1];
                        Data[0] = currentValue;
                        int i = 1;
                        // Reads exactly the number of bytes counted above, filling slots 1 to
                        // number.
                        while (i <= number)
                        {
                            Data[i] = Convert.ToByte(Port.ReadByte());
                            i++;
                        }
                        // ASCII decoding turns any byte above 127 into '?'.
                        string sCAPT = Encoding.ASCII.GetString(Data);

                        // Stored back before any parsing, so an incomplete record, or one whose
                        // parsing throws, is kept for the next call.
                        sPackage += sCAPT;
                        reStr = sPackage;
                        // Both searches use the last occurrence in the whole buffer; a value of -1
                        // means the label is absent.
                        int iTotalPosition = sPackage.LastIndexOf("Total:");
                        int iTotalEndPosition = sPackage.LastIndexOf("pcs");

                        // Position 0 is excluded on purpose: a record that starts with "Total:"
                        // has no weight lines before it and would break the indexing below. The
                        // "pcs" must follow "Total:", so a count line cut short waits for the rest
                        // (the unit weight's "g/pcs" comes before it).
                        if ((iTotalPosition > 0) && (iTotalEndPosition > iTotalPosition))
                        {
                            //判断毛净重
                            if (sPackage.IndexOf("N.W.") >= 0)
                            {
                                // Set from the presence of "N.W." anywhere in the buffer, not only
                                // in the first line.
                                isNetWeight = true;
                            }
                            else
                            {
                                isNetWeight = false;
                            }
                            // The "N.W.:" and "G.W.:" labels are removed whole, so the sign after
                            // them stays with the number until a bare "+" is dropped; the final
                            // ".W.:" catches any remaining label such as "T.W.:". After this each
                            // printout line becomes one comma-separated field.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("N.W.:", "").Replace("G.W.:", "").Replace("+", "").Replace("U.W.:","").Replace(".W.:","");
                            // Example:
                            // "N.W.:+1.250kg\r\nU.W.:12.5g/pcs\r\nT.W.:0.000kg\r\nTotal:100pcs"
                            // becomes the fields "1.250kg", "12.5g/pcs", "T0.000kg" and
                            // "Total:100pcs", because removing ".W.:" from "T.W.:" leaves the "T".
                            string[] WeightData = sPackage.Split(',');
                            // Starts at 1 and changes to 2 below only when the unit weight reads
                            // zero.
                            iMeterTypeID = 1;

                            // Takes the first character that is not '.', digit, '+' or '-', plus
                            // the following non-digits, as the unit. For "-1.250kg" this gives "kg".
                            Match ma = System.Text.RegularExpressions.Regex.Match(WeightData[0], @"[^\.\d+-]\D*");
                            if (ma.Success)
                            {
                                sType = ma.Value;
                            }
                            //解析总重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[0], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }
                            //解析净重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[1], @"[\d].+");
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }

                            //解析皮重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[2], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value;
                            }

                            // An exact text comparison, so only a zero unit weight printed in
                            // grams in one of these three forms reaches this branch.
                            if (NetW == "0.g/pcs" || NetW == "0.0g/pcs" || NetW == "0g/pcs")
                            {
                                // With no unit weight, the weight read from the first field is
                                // reported on its own: as net when the printout had "N.W.",
                                // otherwise as gross with net cleared.
                                iMeterTypeID = 2;
                                if (isNetWeight)
                                {
                                    NetW = GrossW;
                                    GrossW = null;
                                }
                                else
                                    NetW = null;
                                // Tare is cleared in both cases.
                                TraeW = null;
                                
                            }
                            else if (System.Text.RegularExpressions.Regex.Match(WeightData[1], @"[^\.\d+]\D*").Value.Replace("/pcs", "").ToLower() == "g" && GramsPerUnit(sType) > 0)
                            {
                                // Example: NetW "12.5g/pcs" with sType "kg" gives 12.5 / 1000 =
                                // 0.0125, written as "0.0125kg/pcs". A weighing unit GramsPerUnit
                                // does not know leaves the gram text untouched.
                                NetW = (Convert.ToString((Convert.ToDouble(NetW.Replace("g/pcs", "")) / GramsPerUnit(sType)))) + sType + "/pcs";
                            }

                            // Reached only when every step above ran without throwing.
                            isSteady = true;
                            reStr = "";
                        }
                        break;

                    // Reading, framing and field positions match the first branch; the unit of the
                    // unit weight is read into its own variable here.
                    case "钰恒JWI-700C计数表头系列":
                    case "鈺恒JWI-700C計數表頭系列":
                    case "Zaltarix JWI-700C Counting Indicator Series":
                        // Same read pattern: one blocking byte, then whatever is already waiting.
                        Byte currentValue1 = Convert.ToByte(Port.ReadByte());
                        Int32 number1 = Port.BytesToRead;
                        byte[] Data1 = new byte[number1 + 1];
                        Data1[0] = currentValue1;
                        int j = 1;
                        while (j <= number1)
                        {
                            Data1[j] = Convert.ToByte(Port.ReadByte());
                            j++;
                        }

                        string sCAPT1 = Encoding.ASCII.GetString(Data1);
                        sPackage += sCAPT1;
                        // Saved before the end test so an unfinished printout carries over to the
                        // next call.
                        reStr = sPackage;
                        // Same framing as the JCE series, and like it converts a gram unit weight
                        // into the weighing unit.
                        int iPosition3 = sPackage.LastIndexOf("Total:");
                        int iEndPosition = sPackage.LastIndexOf("pcs");

                        if ((iPosition3 > 0) && (iEndPosition > iPosition3))
                        {

                            //判断毛净重
                            if (sPackage.IndexOf("N.W.") >= 0)
                            {
                                isNetWeight = true;
                            }
                            else
                            {
                                isNetWeight = false;
                            }
                            // The same label stripping as the first branch, so the same three
                            // leading fields result.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("N.W.:", "").Replace("G.W.:", "").Replace("+", "").Replace("U.W.:", "").Replace(".W.:", "");
                            string[] WeightData = sPackage.Split(',');
                            // Set to 1 before any field is read and changed to 2 below only for a
                            // zero unit weight.
                            iMeterTypeID = 1;

                            string sUnit = null;
                            // sType and sUnit both come from a unit regex, so either can stay null
                            // if a field has no letters; the later ToLower then throws and the
                            // outer catch hides it.
                            Match ma = System.Text.RegularExpressions.Regex.Match(WeightData[0], @"[^\.\d+-]\D*");
                            if (ma.Success)
                            {
                                sType = ma.Value;
                            }

                            //解析总重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[0], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }
                            //解析净重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[1], @"[\d].+"); ;
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }
                            // This pattern does not exclude '-', unlike the unit pattern used for
                            // the weight; on "12.5g/pcs" it gives "g/pcs".
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[1], @"[^\.\d+]\D*");
                            if (ma.Success)
                            {
                                sUnit = ma.Value;
                                // Strips "/pcs" so that only the unit remains, for example "g".
                                sUnit = sUnit.Replace("/pcs", "");
                            }
                            //解析皮重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[2], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value;
                            }

                            // NetW still has its unit text at this point, because it came from the
                            // "[\d].+" match.
                            if (NetW == "0.g/pcs" || NetW == "0.0g/pcs" || NetW == "0g/pcs")
                            {
                                iMeterTypeID = 2;
                                if (isNetWeight)
                                {
                                    NetW = GrossW;
                                    GrossW = null;
                                }
                                else
                                    NetW = null;

                                TraeW = null;
                            }
                            else if (sUnit.ToLower() == "g" && GramsPerUnit(sType) > 0)
                            {
                                // The unit text is removed before conversion, so "12.5g/pcs"
                                // becomes "12.5".
                                NetW = NetW.Replace("g/pcs", "");
                                // Same conversion as the first branch: 12.5 at kg gives
                                // "0.0125kg/pcs".
                                NetW = (Convert.ToString((Convert.ToDouble(NetW) / GramsPerUnit(sType)))) + sType + "/pcs";
                            }

                            // The buffer is emptied only on this success path.
                            isSteady = true;
                            reStr = "";
                        }
                        break;

                    //计数-桌秤
                    case "钰恒JCA计数桌秤系列":
                    // This counting branch frames records by the "~P1" marker, reads fields by
                    // fixed position, and keeps NetW as a bare number.
                    case "ZALTARIX JCA Counting Scale Series":
                    case "鈺恒JCA計數桌秤系列":
                        // Reads the waiting bytes in the same way as the branches above.
                        Byte currentValue7 = Convert.ToByte(Port.ReadByte());
                        Int32 number7 = Port.BytesToRead;
                        byte[] Data7 = new byte[number7 + 1];
                        Data7[0] = currentValue7;
                        int i7 = 1;
                        while (i7 <= number7)
                        {
                            Data7[i7] = Convert.ToByte(Port.ReadByte());
                            i7++;
                        }
                        string sCAPT7 = Encoding.ASCII.GetString(Data7);

                        sPackage += sCAPT7;
                        reStr = sPackage;
                        // Position 0 does not count, so a buffer that begins with the marker keeps
                        // waiting for more text.
                        if (sPackage.LastIndexOf("~P1") > 0)
                        {
                            // Each "---" is replaced with "0", so a dashed-out field parses as
                            // zero.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("---", "0");
                            // The fields used below are at indexes 3, 4, 7, 8 and 9.
                            string[] WeightData = sPackage.Split(',');
                            iMeterTypeID = 1;

                            // Breaks out of the switch with reStr still holding the buffered text
                            // and isSteady false; the fields read below need index 9.
                            if (WeightData.Length < 10)
                            {
                                break;
                            }

                            // The default unit when field 7 has no letters; it is overwritten
                            // below when it does.
                            sType = "pcs";

                            // Unit of the unit weight (field 8) and unit of the weight (field 7);
                            // either can stay null.
                            String sUnit1 = null;
                            String sType1 = null;

                            //解析皮重
                            Match ma = System.Text.RegularExpressions.Regex.Match(WeightData[9], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value;
                            }

                            //解析净重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[8], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }

                            // Takes the unit text of field 8, including any "/pcs".
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[8], @"[^\.\d+]\D*");
                            if (ma.Success)
                            {
                                sUnit1 = ma.Value;
                            }

                            //解析总重
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[7], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }

                            // When this matches, sType becomes the weight's unit, replacing the
                            // default.
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[7], @"[^\.\d+-]\D*");
                            if (ma.Success)
                            {
                                sType1 = ma.Value;
                                sType = sType1;
                            }

                            //判断毛重是否大于0
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                // Convert.ToDecimal throws on a match such as "-" or "."; that
                                // ends the call in the catch with isSteady false.
                                if (Convert.ToDecimal(ma.Value) > 0)
                                {
                                    isNetWeight = true;
                                }
                                else
                                {
                                    isNetWeight = false;
                                }
                            }



                            // NetW here is a bare number because it came from the numeric pattern,
                            // so the zero forms have no unit text.
                            if (NetW == "0" || NetW == "0.0")
                            {
                                iMeterTypeID = 2;
                                // Can set sType to null when field 7 had no letters.
                                sType = sType1;
                                //解析皮重
                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    TraeW = ma.Value;
                                }

                                // For a zero unit weight, tare, gross and net are read from fields
                                // 3, 4 and 7 in place of 9, 7 and 8.
                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[4], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    GrossW = ma.Value;
                                }

                                // Field 7 is the same field gross was first read from above.
                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[7], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    NetW = ma.Value;
                                }
                                
                            }
                            else if (sUnit1.ToLower() == "g" && GramsPerUnit(sType1) > 0)
                            {
                                // Decimal division. Example: "12.5" with "kg" gives 12.5 / 1000 =
                                // 0.0125, so NetW becomes "0.0125kg/pcs".
                                Decimal fweight = Convert.ToDecimal(NetW) / (Decimal)GramsPerUnit(sType1);
                                NetW = fweight.ToString();
                                NetW = NetW + sType1 + "/pcs";
                            }
                            else
                            {
                                // Otherwise (units that agree, a unit weight not in grams, or a
                                // weighing unit GramsPerUnit does not know) the raw field with its
                                // own unit is used as the unit weight.
                                NetW = WeightData[8] + "/pcs";
                            }

                            isSteady = true;
                            reStr = "";
                        }
                        break;
                    //计重
                    case "钰恒JWE(I)/JWL计重桌秤系列":
                    // This weighing branch reads no unit weight and leaves iMeterTypeID and
                    // isNetWeight as the caller passed them.
                    case "鈺恒JWE(I)/JWL計重桌秤系列":
                    case "ZALTARIX JWE(I)/JWL Weighing Scale Series":
                        // Same pattern of reading bytes as the other branches.
                        Byte currentValue8 = Convert.ToByte(Port.ReadByte());
                        Int32 number8 = Port.BytesToRead;
                        byte[] Data8 = new byte[number8 + 1];
                        Data8[0] = currentValue8;
                        int i8 = 1;
                        while (i8 <= number8)
                        {
                            Data8[i8] = Convert.ToByte(Port.ReadByte());
                            i8++;
                        }
                        string sCAPT8 = Encoding.ASCII.GetString(Data8);

                        sPackage += sCAPT8;
                        reStr = sPackage;
                        // Waits until "~P1" appears after position 0.
                        if (sPackage.LastIndexOf("~P1") > 0)
                        {
                            // The labels are removed only when a '+' follows them; any other '+'
                            // stays, and the numeric pattern keeps it.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("N.W.:+", "").Replace("G.W.:+", "").Replace("T.W.:+", "");
                            string[] WeightData = sPackage.Split(',');

                            string sUnit = null;

                            // Checked across the whole buffer, not just the unit field.
                            int iPosition = sPackage.LastIndexOf("G-tl");
                            Match ma;
                            if (iPosition != -1)
                            {
                                // With "G-tl" present, the unit match must begin with 'G' or '-'
                                // and then a character that is not a dot, digit or '+'.
                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[G-][^\.\d+]\D*");
                            }
                            else
                            {
                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[^\.\d+-]\D*");
                            }

                            if (ma.Success)
                            {
                                sUnit = ma.Value;
                            }
                            // Can set sType to null when no unit text matched.
                            sType = sUnit;

                            // Field 2 is tare, field 3 is both the gross value and its unit, and
                            // field 1 is net.
                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[2], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value;
                            }

                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }

                            ma = System.Text.RegularExpressions.Regex.Match(WeightData[1], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }

                            // isSteady is set even when some of the matches failed, which leaves
                            // those outputs as they were.
                            isSteady = true;
                            reStr = "";
                        }
                        break;
                    //计重
                    case "钰恒JWI计重表头系列":
                    case "鈺恒JWI計重表頭系列":
                    case "ZALTARIX JWI weighing Indicator Series":
                        // Same pattern of reading bytes as the other branches.
                        Byte currentValue9 = Convert.ToByte(Port.ReadByte());
                        Int32 number9 = Port.BytesToRead;
                        byte[] Data9 = new byte[number9 + 1];
                        Data9[0] = currentValue9;
                        int i9 = 1;
                        while (i9 <= number9)
                        {
                            Data9[i9] = Convert.ToByte(Port.ReadByte());
                            i9++;
                        }
                        string sCAPT9 = Encoding.ASCII.GetString(Data9);

                        sPackage += sCAPT9;
                        reStr = sPackage;
                        // Waits for "~P1" after position 0.
                        if (sPackage.LastIndexOf("~P1") > 0)
                        {
                            // All remaining '+' signs are removed as well, so the values come out
                            // unsigned or negative.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("N.W.:+", "").Replace("G.W.:+", "").Replace("T.W.:+", "").Replace("+", "");
                            string[] WeightData = sPackage.Split(',');
                            
                            string sUnit = null;
                            // -1 when "G-tl" is absent from the buffer.
                            int iPosition = sPackage.LastIndexOf("G-tl");
                            Match ma;

                            //判断是否使用新协议
                            if (WeightData.Length > 7)
                            {
                                //判断是否为G（克）单位
                                //G
                                if (iPosition != -1)
                                {
                                    // In the layout with more than seven fields, gross and its
                                    // unit come from field 6.
                                    ma = System.Text.RegularExpressions.Regex.Match(WeightData[6], @"[G-][^\.\d+]\D*");
                                }
                                else
                                {
                                    ma = System.Text.RegularExpressions.Regex.Match(WeightData[6], @"[^\.\d+-]\D*");
                                }

                                if (ma.Success)
                                {
                                    sUnit = ma.Value;
                                }
                                sType = sUnit;

                                // Tare is field 2 in both layouts.
                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[2], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    TraeW = ma.Value;
                                }

                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[6], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    GrossW = ma.Value;
                                }

                                // Net is field 4 in the longer layout.
                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[4], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    NetW = ma.Value;
                                }
                            }
                            else
                            {
                                //判断是否为G（克）单位
                                //G
                                if (iPosition != -1)
                                {
                                    // In the shorter layout, gross and its unit come from field 3
                                    // and net from field 1.
                                    ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[G-][^\.\d+]\D*");
                                }
                                else
                                {
                                    ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[^\.\d+-]\D*");
                                }
                                if (ma.Success)
                                {
                                    sUnit = ma.Value;
                                }
                                sType = sUnit;

                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[2], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    TraeW = ma.Value;
                                }

                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[3], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    GrossW = ma.Value;
                                }

                                ma = System.Text.RegularExpressions.Regex.Match(WeightData[1], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    NetW = ma.Value;
                                }
                            }
                            // isNetWeight and iMeterTypeID are not touched by this branch.
                            isSteady = true;
                            reStr = "";
                        }
                        break;
                    //计价系列
                    case "钰恒JWI-700P计价显示器系列":
                    case "鈺恒JWI-700P計價顯示器系列":
                    case "ZALTARIX JWI-700P Price Computing Scale Series":
                    case "钰恒JPL计价桌秤系列":
                    case "鈺恒JPL計價桌秤系列":
                    case "ZALTARIX JPL Price Computing Scale Series":
                        // Two price-computing series share this parsing; only the field count
                        // tells their layouts apart.
                        Byte currentValue4 = Convert.ToByte(Port.ReadByte());
                        Int32 number4 = Port.BytesToRead;
                        byte[] Data4 = new byte[number4 + 1];
                        Data4[0] = currentValue4;
                        int i4 = 1;
                        while (i4 <= number4)
                        {
                            Data4[i4] = Convert.ToByte(Port.ReadByte());
                            i4++;
                        }

                        string sCAPT4 = Encoding.ASCII.GetString(Data4);
                        sPackage += sCAPT4;
                        reStr = sPackage;
                        // The end marker is "~P1" after position 0, as in the weighing branches.
                        if (sPackage.LastIndexOf("~P1") > 0)
                        {
                            // Unlike the branches above, no labels are stripped here; only spaces
                            // and '+' go, and line breaks become commas.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("+", "");
                            string[] strAry = sPackage.Split(',');
                            string sUnit = null;
                            int datalen = strAry.Length;
                            // More than ten fields: unit and gross come from field 6, tare from
                            // field 2, net from field 8.
                            if(datalen > 10)
                            {
                                
                                // Can leave sUnit null, which is then copied into sType.
                                Match ma = System.Text.RegularExpressions.Regex.Match(strAry[6], @"[^\.\d+-]\D*");
                                if (ma.Success)
                                {
                                    sUnit = ma.Value;
                                }
                                sType = sUnit;

                                ma = System.Text.RegularExpressions.Regex.Match(strAry[2], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    TraeW = ma.Value;
                                }

                                ma = System.Text.RegularExpressions.Regex.Match(strAry[6], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    GrossW = ma.Value;
                                }

                                ma = System.Text.RegularExpressions.Regex.Match(strAry[8], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    NetW = ma.Value;
                                }
                            }
                            else
                            {
                                // Ten fields or fewer: unit and gross come from field 4, tare from
                                // field 2, net from field 6.
                                Match ma = System.Text.RegularExpressions.Regex.Match(strAry[4], @"[^\.\d+-]\D*");
                                if (ma.Success)
                                {
                                    sUnit = ma.Value;
                                }
                                sType = sUnit;

                                ma = System.Text.RegularExpressions.Regex.Match(strAry[2], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    TraeW = ma.Value;
                                }

                                ma = System.Text.RegularExpressions.Regex.Match(strAry[4], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    GrossW = ma.Value;
                                }

                                // Field 6 means net in this layout but gross in the longer one.
                                ma = System.Text.RegularExpressions.Regex.Match(strAry[6], @"[.+\d+-]+");
                                if (ma.Success)
                                {
                                    NetW = ma.Value;
                                }
                            }
                            // Neither isNetWeight nor iMeterTypeID is changed by this branch.
                            isSteady = true;
                            reStr = "";
                        }
                        break;
                    case "钰恒JWEL计重桌秤系列":
                    case "鈺恒JWEL計重桌秤系列":
                    case "ZALTARIX JWEL Weighing Scale Series":
                        // Same pattern of reading bytes as the other branches.
                        Byte currentValue3 = Convert.ToByte(Port.ReadByte());
                        Int32 number3 = Port.BytesToRead;
                        byte[] Data3 = new byte[number3 + 1];
                        Data3[0] = currentValue3;

                        int i3 = 1;
                        while (i3 <= number3)
                        {
                            Data3[i3] = Convert.ToByte(Port.ReadByte());
                            i3++;
                        }

                        string sCAPT3 = Encoding.ASCII.GetString(Data3);

                        sPackage += sCAPT3;
                        reStr = sPackage;
                        // A form feed after position 0 ends a record here, in place of "~P1".
                        if (sPackage.LastIndexOf("\f") > 0)
                        {
                            // A '+' anywhere is removed, so signs other than '-' disappear.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("+", "");
                            string[] strAry = sPackage.Split(',');

                            string sUnit = null;

                            // Field 5 holds gross and its unit; no "G-tl" variant of the pattern
                            // is used in this branch.
                            Match ma = System.Text.RegularExpressions.Regex.Match(strAry[5], @"[^\.\d+-]\D*");
                            if (ma.Success)
                            {
                                sUnit = ma.Value;
                            }
                            sType = sUnit;

                            // Tare is field 1 and net is field 3.
                            ma = System.Text.RegularExpressions.Regex.Match(strAry[1], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value;
                            }

                            ma = System.Text.RegularExpressions.Regex.Match(strAry[5], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }

                            ma = System.Text.RegularExpressions.Regex.Match(strAry[3], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }
                            // Set after the three reads, each of which leaves its output unchanged
                            // when nothing matched.
                            isSteady = true;
                            reStr = "";
                        }
                        break;
                    case "钰恒JWE计重桌秤系列":
                    case "鈺恒JWE計重桌秤系列":
                    case "ZALTARIX JWE Weighing Scale Series":
                        // Same pattern of reading bytes as the other branches.
                        Byte currentValue2 = Convert.ToByte(Port.ReadByte());
                        Int32 number2 = Port.BytesToRead;
                        byte[] Data2 = new byte[number2 + 1];
                        Data2[0] = currentValue2;

                        int i2 = 1;
                        while (i2 <= number2)
                        {
                            Data2[i2] = Convert.ToByte(Port.ReadByte());
                            i2++;
                        }

                        string sCAPT2 = Encoding.ASCII.GetString(Data2);

                        sPackage += sCAPT2;
                        reStr = sPackage;
                        // Waits for "~P1" after position 0.
                        if (sPackage.LastIndexOf("~P1") > 0)
                        {
                            // Line breaks become commas and all spaces and '+' signs are dropped
                            // before splitting.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "").Replace("+", "");
                            string[] strAry = sPackage.Split(',');
                            string sUnit = null;
                            Match ma;
                            //判断是否为G（克）单位
                            //G
                            int iPosition = sPackage.LastIndexOf("G-tl");
                            // With "G-tl" anywhere in the buffer, the unit of field 6 is matched
                            // with the pattern that begins with 'G' or '-'.
                            if (iPosition != -1)
                            {
                                ma = System.Text.RegularExpressions.Regex.Match(strAry[6], @"[G-][^\.\d+]\D*");
                            }
                            else
                            {
                                ma = System.Text.RegularExpressions.Regex.Match(strAry[6], @"[^\.\d+-]\D*");
                            }

                            if (ma.Success)
                            {
                                sUnit = ma.Value;
                            }
                            sType = sUnit;

                            // Tare is field 2.
                            ma = System.Text.RegularExpressions.Regex.Match(strAry[2], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value; 
                            }

                            // Field 6 gives gross as well as the unit.
                            ma = System.Text.RegularExpressions.Regex.Match(strAry[6], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }

                            // Net is field 4.
                            ma = System.Text.RegularExpressions.Regex.Match(strAry[4], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }
                            // Only isSteady, reStr and the four value outputs change in this
                            // branch.
                            isSteady = true;
                            reStr = "";
                        }
                        break;
                    case "钰恒SNUGⅢ精密电子天平":
                    case "鈺恒SUNGⅢ精密電子天平":
                    case "ZALTARIX SNUGIII Precision Balance":
                        // Same pattern of reading bytes as the other branches.
                        Byte currentValue5 = Convert.ToByte(Port.ReadByte());
                        Int32 number5 = Port.BytesToRead;
                        byte[] Data5 = new byte[number5 + 1];
                        Data5[0] = currentValue5;

                        int i5 = 1;
                        while (i5 <= number5)
                        {
                            Data5[i5] = Convert.ToByte(Port.ReadByte());
                            i5++;
                        }

                        string sCAPT5 = Encoding.ASCII.GetString(Data5);
                        // ETX ends a printout; it is looked for before it is stripped below.
                        bool isEnd5 = sCAPT5.EndsWith("\u0003");
                        // With all spaces and line breaks removed, the labels run straight into
                        // their values, so values are found by offset from each label.
                        sCAPT5 = sCAPT5.Replace(" ", "").Replace("\r", "").Replace("\n", "").Replace("\u0002", "").Replace("\u0003", "").Replace("E~P1", "");
                        sPackage += sCAPT5;
                        reStr = sPackage;

                        // Last occurrences, so when several readings are buffered the latest label
                        // of each kind is used.
                        int iPGrossW = sPackage.LastIndexOf("G.W.");
                        int iPNetW = sPackage.LastIndexOf("N.W.");
                        int iPTraeW = sPackage.LastIndexOf("T.W.");
                        
                        // Only the gross label with the ETX after it completes a record; a buffer
                        // without both keeps accumulating.
                        if (iPGrossW != -1 && isEnd5)
                        {
                            // Skips the four-character label and the next two characters. A label
                            // within the last five characters makes Substring throw, which the
                            // catch absorbs.
                            string sGrossW = sPackage.Substring(iPGrossW + 6);

                            // Searched in the buffer as it stands, even though reStr may already
                            // have been cleared above.
                            int iPosition = sPackage.LastIndexOf("G-tl");

                            Match ma = System.Text.RegularExpressions.Regex.Match(sGrossW, @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }

                            // As in the other branches, the presence of "G-tl" selects the unit
                            // pattern that starts with 'G' or '-'.
                            if (iPosition != -1)
                            {
                                ma = System.Text.RegularExpressions.Regex.Match(sGrossW, @"[G-][^\.\d+]\D*");
                            }
                            else
                            {
                                ma = System.Text.RegularExpressions.Regex.Match(sGrossW, @"[^\.\d+-]\D*");
                            }
                            if (ma.Success)
                            {
                                sType = ma.Value;
                            }
                            isSteady = true;
                            reStr = "";
                        }

                        // Net and tare are read whether or not the record was complete, so a
                        // partial buffer can update them while isSteady stays false.
                        if (iPNetW != -1)
                        {
                            // Same offset of six past the label as the gross value.
                            string sNetW = sPackage.Substring(iPNetW + 6);
                            Match ma = System.Text.RegularExpressions.Regex.Match(sNetW, @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }
                        }
                        // Tare likewise uses the last "T.W." and an offset of six.
                        if (iPTraeW != -1)
                        {
                            string sTraeW = sPackage.Substring(iPTraeW + 6);
                            Match ma = System.Text.RegularExpressions.Regex.Match(sTraeW, @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value;
                            }
                        }
                        break;
                    case "钰恒JIK - 6 系列表头":
                    case "鈺恒JIK - 6 系列表頭":
                    case "ZALTARIX JIK - 6":
                        // Same pattern of reading bytes as the other branches.
                        Byte currentValue11 = Convert.ToByte(Port.ReadByte());
                        Int32 number11 = Port.BytesToRead;
                        byte[] Data11 = new byte[number11 + 1];
                        Data11[0] = currentValue11;

                        int i11 = 1;
                        while (i11 <= number11)
                        {
                            Data11[i11] = Convert.ToByte(Port.ReadByte());
                            i11++;
                        }

                        string sCAP11 = Encoding.ASCII.GetString(Data11);
                        sPackage += sCAP11;
                        reStr = sPackage;
                        // Waits for "~P1" after position 0.
                        if (sPackage.LastIndexOf("~P1") > 0)
                        {
                            // No '+' is removed here, so a value may keep a leading '+' from the
                            // pattern match.
                            sPackage = sPackage.Replace("\r\n", ",").Replace(" ", "");
                            string[] strAry = sPackage.Split(',');

                            string sUnit = null;
                            // Decides which unit pattern field 7 is matched with.
                            int iPosition = sPackage.LastIndexOf("G-tl");
                            Match ma;
                            if (iPosition != -1)
                            {
                                ma = System.Text.RegularExpressions.Regex.Match(strAry[7], @"[G-][^\.\d+]\D*");
                            }
                            else
                            {
                                ma = System.Text.RegularExpressions.Regex.Match(strAry[7], @"[^\.\d+-]\D*");
                            }

                            if (ma.Success)
                            {
                                sUnit = ma.Value;
                            }
                            sType = sUnit;

                            // Tare is field 3.
                            ma = System.Text.RegularExpressions.Regex.Match(strAry[3], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                TraeW = ma.Value;
                            }

                            // Gross is field 4.
                            ma = System.Text.RegularExpressions.Regex.Match(strAry[4], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                GrossW = ma.Value;
                            }

                            // Field 7 gives net as well as the unit.
                            ma = System.Text.RegularExpressions.Regex.Match(strAry[7], @"[.+\d+-]+");
                            if (ma.Success)
                            {
                                NetW = ma.Value;
                            }
                            // Neither isNetWeight nor iMeterTypeID changes here.
                            isSteady = true;
                            reStr = "";
                        }
                         break;
                    case "钰恒SNUGⅡ精密电子天平":
                    case "鈺恒SUNGⅡ精密電子天平":
                    case "ZALTARIX SNUGII Precision Balance":
                         // Same pattern of reading bytes as the other branches.
                         Byte currentValue6 = Convert.ToByte(Port.ReadByte());
                         Int32 number6 = Port.BytesToRead;
                         byte[] Data6 = new byte[number6 + 1];
                         Data6[0] = currentValue6;

                         int i6 = 1;
                         while (i6 <= number6)
                         {
                             Data6[i6] = Convert.ToByte(Port.ReadByte());
                             i6++;
                         }

                         string sCAPT6 = Encoding.ASCII.GetString(Data6);
                         // A line break ends a printout; it is looked for before it is stripped.
                         bool isEnd6 = sCAPT6.EndsWith("\n");
                        // Removes spaces and both line-break characters after the end check has
                        // been made.
                        sCAPT6 = sCAPT6.Replace(" ", "").Replace("\r", "").Replace("\n", "");
                         sPackage += sCAPT6;
                         reStr = sPackage;

                         // Five characters or fewer cannot hold a labelled value, and a printout
                         // whose line break has not arrived is not whole, so the call waits for
                         // more data.
                         if (sPackage.Length <= 5 || !isEnd6)
                         {
                             break;
                         }
                         // These labels include their '+', so only readings printed with '+' are
                         // found under them.
                         int iGPosition = sPackage.LastIndexOf("GW+");
                         int iNPosition = sPackage.LastIndexOf("NW+");

                         string sCropParameter = null;
                         // A buffer may start with "GW+", as a printout does once the buffer was
                         // cleared.
                         if (iGPosition >= 0)
                         {
                             // Skips just the three label characters, which leaves the value at
                             // the start.
                             sCropParameter = sPackage.Substring(iGPosition + 3);
                             Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter, @"[.+\d+-]+");
                             if (ma.Success)
                             {
                                 GrossW = ma.Value;
                             }
                             // A gross reading clears net, and a net reading below clears gross,
                             // so only one of them is ever reported.
                             NetW = null;
                         }
                         else
                         {
                             // With neither label present the index is -1, so the text from the
                             // third character onward is parsed.
                             sCropParameter = sPackage.Substring(iNPosition + 3);
                             Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter, @"[.+\d+-]+");
                             if (ma.Success)
                             {
                                 NetW = ma.Value;
                             }
                             GrossW = null;
                         }

                         //级别
                         TraeW = null;
                         // Tare is always null for this device; the unit comes from the same
                         // cropped text as the value.
                         int iLv = sPackage.LastIndexOf("G-tl");
                         if (iLv != -1)
                         {
                             // Picks the unit pattern in the same way as the other branches.
                             Match mLv = System.Text.RegularExpressions.Regex.Match(sCropParameter, @"[G-][^\.\d+]\D*");
                             if (mLv.Success)
                             {
                                 sType = mLv.Value;
                             }
                         }
                         else
                         {
                             Match mLv = System.Text.RegularExpressions.Regex.Match(sCropParameter, @"[^\.\d+-]\D*");
                             if (mLv.Success)
                             {
                                 sType = mLv.Value;
                             }
                         }

                         // Every complete line that passes the length and end checks is marked
                         // steady and clears the buffer.
                         isSteady = true;
                         reStr = "";
                         break;

                     case "钰恒JWE计重桌秤系列(新版)":
                     case "鈺恒JWE計重桌秤系列(新版)":
                     case "ZALTARIX JWE Weighing Scale Series(New Version)":
                         // Same pattern of reading bytes as the other branches.
                         Byte currentValue12 = Convert.ToByte(Port.ReadByte());
                         Int32 number12 = Port.BytesToRead;
                         byte[] Data12 = new byte[number12 + 1];
                         Data12[0] = currentValue12;

                         int i12 = 1;
                         while (i12 <= number12)
                         {
                             Data12[i12] = Convert.ToByte(Port.ReadByte());
                             i12++;
                         }

                         string sCAPT12 = Encoding.ASCII.GetString(Data12);
                         // Whitespace and line breaks are stripped from each burst before it is
                         // appended to the buffer.
                         sCAPT12 = sCAPT12.Replace(" ", "").Replace("\r", "").Replace("\n", "");
                         sPackage += sCAPT12;
                         reStr = sPackage;

                         // ETX anywhere in the buffer, including at position 0, completes the
                         // record.
                         int iPosition1 = sPackage.IndexOf("\u0003"); ;
                         if(iPosition1 == -1)
                        {
                             break;
                         }

                         // STX and ETX are removed before the labels are searched for.
                         sPackage = sPackage.Replace("\u0002", "").Replace("\u0003", "");
                         // Overwritten again once parsing finishes; it matters only if a step
                         // below throws.
                         reStr = sPackage;
                         // The check is greater than zero, so a "G.W." at the very start is
                         // ignored, while "T.W." below is accepted at 0.
                         int iGLength = sPackage.IndexOf("G.W.");
                         if (iGLength > 0)
                         {
                             // Skips the four-character label and two more characters.
                             string sCropParameter1 = sPackage.Substring(iGLength + 6);
                             Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[.+\d+-]+");
                             if (ma.Success)
                             {
                                 GrossW = ma.Value;
                             }

                             // Inside brackets the dot is literal, so this matches the same unit
                             // text as the other unit patterns.
                             Match sM = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[^.\d+-]\D*");
                             if (sM.Success)
                             {
                                 sType = sM.Value;
                             }
                             // The buffer is cut before "G.W.", so net and tare are looked for
                             // only in earlier text; net must therefore come before gross, and
                             // tare before net.
                             sPackage = sPackage.Substring(0,iGLength);
                         }

                         // Searched in the text left after the cut above.
                         int iNLength1 = sPackage.IndexOf("N.W.");
                         if (iNLength1 > 0)
                         {
                             string sCropParameter1 = sPackage.Substring(iNLength1 + 6);
                             Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[.+\d+-]+");
                             if (ma.Success)
                             {
                                 NetW = ma.Value;
                             }
                             // A second cut, so tare is read only from text before "N.W.".
                             sPackage = sPackage.Substring(0, iNLength1);
                         }

                         // Accepted at position 0, since tare can open the record.
                         int iTLength1 = sPackage.IndexOf("T.W.");
                         if (iTLength1 >= 0)
                         {
                             string sCropParameter1 = sPackage.Substring(iTLength1 + 6);
                             Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[.+\d+-]+");
                             if (ma.Success)
                             {
                                 TraeW = ma.Value;
                             }
                         }

                         // Once ETX was found this is always reached unless a step threw.
                         isSteady = true;
                         reStr = "";
                         break;

                     case "鈺恒JDI觸摸屏桌秤":
                     case "钰恒JDI触摸屏桌秤":
                     case "ZALTARIX JDI":
                         // Same pattern of reading bytes as the other branches.
                         Byte currentValue13 = Convert.ToByte(Port.ReadByte());
                         Int32 number13 = Port.BytesToRead;
                         byte[] Data13 = new byte[number13 + 1];
                         Data13[0] = currentValue13;

                         int i13 = 1;
                         while (i13 <= number13)
                         {
                             Data13[i13] = Convert.ToByte(Port.ReadByte());
                             i13++;
                         }

                         string sCAPT13 = Encoding.ASCII.GetString(Data13);
                         // reStr is not updated until the end test below, unlike the other
                         // branches.
                         sPackage += sCAPT13;
                         // ETX marks a complete record; otherwise reStr keeps the buffered text
                         // and the next call adds to it.
                         int iPosition2 = sPackage.IndexOf("\u0003");
                         if (iPosition2 != -1)
                         {

                             // Whitespace is stripped only once the record is complete.
                             sPackage = sPackage.Replace(" ", "").Replace("\r", "").Replace("\n", "");
                             sPackage = sPackage.Replace("\u0002", "").Replace("\u0003", "");
                             reStr = sPackage;
                             // Tare is handled first, and the cut after it drops the tare text and
                             // everything after it.
                             int iTLength = sPackage.IndexOf("T.W.");
                             if (iTLength >= 0)
                             {
                                 // Offset of six past the start of "T.W.".
                                 string sCropParameter1 = sPackage.Substring(iTLength + 6);
                                 Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[.+\d+-]+");
                                 if (ma.Success)
                                 {
                                     TraeW = ma.Value;
                                 }

                                 Match sM = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[^.\d+-]\D*");
                                 if (sM.Success)
                                 {
                                     // NUL characters are taken out of the unit text.
                                     sType = sM.Value.Replace("\0", "");
                                 }
                                 // Everything from "T.W." on is dropped before the next label is
                                 // searched.
                                 sPackage = sPackage.Substring(0, iTLength);
                             }

                             // Net is searched only in the text before tare.
                             int iNLength = sPackage.IndexOf("N.W.");
                             if (iNLength >= 0)
                             {
                                 // This label uses an offset of five, not the six used for the
                                 // other labels.
                                 string sCropParameter1 = sPackage.Substring(iNLength + 5);
                                 Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[.+\d+-]+");
                                 if (ma.Success)
                                 {
                                     NetW = ma.Value;
                                 }
                                 sPackage = sPackage.Substring(0, iNLength);
                             }

                             // Both counting labels have to be present for count mode; otherwise
                             // the record is treated as a plain weighing.
                             int iuLength = sPackage.IndexOf("U.W.:");
                             int itLength = sPackage.IndexOf("Total:");
                             if (iuLength >= 0 && itLength >= 0)
                             {
                                 if (Convert.ToDouble(TraeW) > 0)
                                 {
                                     // With a tare, the net value is reported as gross and the
                                     // printed gross is not read further down.
                                     GrossW = NetW;
                                     isNetWeight = true;
                                 }
                                 else
                                 {
                                     isNetWeight = false;
                                     
                                 }

                                 // 1 in this count branch, 2 in the weighing branch below.
                                 iMeterTypeID = 1;
                                 //解析计数数值
                                 string sCropParameter2 = sPackage.Substring(itLength + 7);
                                 // The number after "Total:" is stored in TraeW, replacing the
                                 // tare read above.
                                 Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter2, @"[.+\d+-]+");
                                 if (ma.Success)
                                 {
                                     TraeW = ma.Value;
                                 }
                                 // Cut before "Total:", so the unit weight must be printed before
                                 // it.
                                 sPackage = sPackage.Substring(0, itLength);

                                 //U.W.解析
                                 string sCropParameter1 = sPackage.Substring(iuLength + 6);
                                 // The unit weight becomes NetW.
                                 Match mb = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[.+\d+-]+");
                                 if (mb.Success)
                                 {
                                     NetW = mb.Value;
                                     // Alternatives are tried left to right at the earliest
                                     // position, so "12.5g/pcs" gives "g" and "0.0125kg/pcs" gives
                                     // "kg".
                                     string sType1 = @"((g)|(kg)|(lb)|(oz)|(tl)|(hl)|(t)|(/pcs)|(pcs))";
                                     // An empty result when no listed unit appears; in that case
                                     // sType becomes empty below.
                                     string sUnitW = System.Text.RegularExpressions.Regex.Match(sCropParameter1,sType1).Value;
                                     // A gram unit weight is given in the weight's unit (read with
                                     // the tare), as in the JCE branch; another keeps its own unit.
                                     if (sUnitW == "g" && GramsPerUnit(sType) > 0)
                                     {
                                         // Example: 12.5 with sType "kg" gives 0.0125; the unit
                                         // and "/pcs" are added further down.
                                         NetW = Convert.ToString(Convert.ToDouble(NetW) / GramsPerUnit(sType));
                                     }
                                     else
                                     {
                                         // A unit weight not in grams, or one whose weighing unit
                                         // GramsPerUnit does not know, sets sType to its own unit.
                                         sType = sUnitW;
                                     }
                                   
                                 }
                                 // Gross is looked for only in the text before "U.W.:".
                                 sPackage = sPackage.Substring(0, iuLength);
                             }
                             else
                             {
                                 // Weighing mode always reports isNetWeight false.
                                 iMeterTypeID = 2;
                                 isNetWeight = false;
                             }

                             // Gross is read from the printout except in count mode with a tare,
                             // where it was already set from the net weight above.
                             if (!isNetWeight)
                             {
                                 // Searched in whatever text is left after the cuts above, so
                                 // gross has to come first in the record.
                                 int iG = sPackage.IndexOf("G.W.");
                                 if (iG >= 0)
                                 {
                                     // Offset of six past the start of "G.W.".
                                     string sCropParameter1 = sPackage.Substring(iG + 6);
                                     Match ma = System.Text.RegularExpressions.Regex.Match(sCropParameter1, @"[.+\d+-]+");
                                     if (ma.Success)
                                     {
                                         GrossW = ma.Value;
                                     }
                                 }
                             }

                             if (iMeterTypeID == 1)
                             {
                                 // In count mode the unit weight gets its unit and "/pcs", e.g.
                                 // "0.0125" with "kg" becomes "0.0125kg/pcs".
                                 NetW = NetW + sType + "/pcs";
                             }

                             isSteady = true;
                             reStr = "";
                         }
                         else
                         {
                             // An incomplete record keeps the raw text, including its whitespace,
                             // for the next call.
                             reStr = sPackage;
                         }
                         break;
                    // An unknown model reads nothing: bytes stay in the port, reStr stays
                    // unchanged and isSteady stays false.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }

            
           
        }

    }
}
