using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Maticsoft.DBUtility;
namespace ScaleDataGather.BLL
{
    /// <summary>
    /// XML文件操作类：语言文件、系统文件（序列号与试用期）、串口设置、数据输出与实时打印设置、数据库升级列表
    /// Relative paths are taken from the exe folder; '\' and '/' both work as separators.
    /// Files:
    /// * XML\Text.xml (language): root / section / key, read with ReadXML(file, section, key).
    /// * System.xml (sSystemFile, exe folder): root &lt;System&gt; with &lt;SER&gt; (serial, plain) and &lt;EDS&gt;
    ///   (last day of use, "yyyy-MM-dd", DES-encrypted). The first run writes an empty SER and a trial
    ///   end TrialDays ahead; an activation (SerialAct) moves the end one year on.
    /// * XML/COMSet.xml (exe folder, the path countingFrm reads): root &lt;COMSet&gt; with &lt;MeterID&gt; (the first
    ///   row's meter), &lt;BaudRate&gt;, &lt;DataBits&gt;, &lt;StopBits&gt;, &lt;Parity&gt;, then one
    ///   &lt;Port MeterID="" MeterModel="" PortName="" /&gt; per row.
    /// * Setting.xml (sSettingFile, exe folder): root &lt;Setting&gt; with plain top-level elements, read with
    ///   ReadXML(sSettingFile, key) and written with UpdateXML(sSettingFile, key, value):
    ///   &lt;DataOut&gt; "True" = write each reading to the data-out file; &lt;DataOutFile&gt; path of that file
    ///   (it must exist); &lt;RealPrint&gt; "True" = print each slip as it is saved.
    ///   The data-out file gets one tab-separated line per reading: time, gw, nw, tw, unit.
    /// * Server update list (GetServerUpdateDBList): any root; each child element is one entry with
    ///   child elements &lt;lan&gt;, &lt;ver&gt;, &lt;file&gt;, &lt;updatetime&gt;.
    /// </summary>
    public static class OperationXML
    {
        /// <summary>
        /// 试用天数
        /// </summary>
        public const int TrialDays = 30;
        /// <summary>
        /// 系统文件（序列号、到期日）
        /// </summary>
        public static readonly string sSystemFile = GetFullPath("System.xml");
        /// <summary>
        /// 设置文件（数据输出、实时打印）
        /// </summary>
        public static readonly string sSettingFile = GetFullPath("Setting.xml");
        /// <summary>
        /// 串口设置文件
        /// </summary>
        public static readonly string sComSetFile = GetFullPath("XML/COMSet.xml");

        //已读入的语言文件
        private static readonly Dictionary<string, XmlDocument> cache = new Dictionary<string, XmlDocument>();

        #region 通用读写
        /// <summary>
        /// 读取 根/section/key 的值（语言文件）；文件只读一次；读不到时返回""，从不抛出异常
        /// </summary>
        public static string ReadXML(string file, string section, string key)
        {
            try
            {
                string path = GetFullPath(file);
                XmlDocument doc;
                lock (cache)
                {
                    if (!cache.TryGetValue(path, out doc))
                    {
                        doc = new XmlDocument();
                        doc.Load(path);
                        cache[path] = doc;
                    }
                }
                XmlNode node = doc.DocumentElement.SelectSingleNode(section + "/" + key);
                return node == null ? "" : node.InnerText;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 读取根下一级元素key的值；文件或元素不存在时返回null
        /// </summary>
        public static string ReadXML(string file, string key)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(GetFullPath(file));
                XmlNode node = doc.DocumentElement.SelectSingleNode(key);
                return node == null ? null : node.InnerText;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 新建或替换根下一级元素key的值并保存（文件不存在时新建）
        /// </summary>
        public static void UpdateXML(string file, string key, string value)
        {
            string path = GetFullPath(file);
            XmlDocument doc = new XmlDocument();
            if (File.Exists(path))
            {
                doc.Load(path);
            }
            else
            {
                doc.AppendChild(doc.CreateElement(Path.GetFileNameWithoutExtension(path)));
            }
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            if (node == null)
            {
                node = doc.DocumentElement.AppendChild(doc.CreateElement(key));
            }
            node.InnerText = value;
            Save(doc, path);
        }
        #endregion

        #region 系统文件、试用期
        /// <summary>
        /// 系统文件是否存在
        /// </summary>
        public static bool IsExistSystemFile()
        {
            return File.Exists(sSystemFile);
        }

        /// <summary>
        /// 首次运行：建立系统文件（试用期从今天起TrialDays天）与串口设置文件；已存在的文件不动。失败时返回false
        /// </summary>
        public static bool CreateLocalComInit()
        {
            try
            {
                if (!File.Exists(sSystemFile))
                {
                    UpdateXML(sSystemFile, "SER", "");
                    UpdateXML(sSystemFile, "EDS", DESEncrypt.Encrypt(DateTime.Today.AddDays(TrialDays).ToString("yyyy-MM-dd")));
                }
                if (!File.Exists(sComSetFile))
                {
                    WriteComXML(null, "9600", "8", "1", "None");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 是否已过期（到期日早于今天）；到期日缺失或无法解密也算过期。serial返回系统文件中的序列号
        /// </summary>
        public static bool IsTimeEnd(ref string serial)
        {
            serial = ReadXML(sSystemFile, "SER");
            return Overdue() < 0;
        }

        /// <summary>
        /// 剩余天数（今天是最后一天时为0）；负数为已过期
        /// </summary>
        public static int Overdue()
        {
            DateTime end;
            if (!GetEndDate(out end))
            {
                return -1;
            }
            return (end - DateTime.Today).Days;
        }

        /// <summary>
        /// 激活成功后保存序列号，并把到期日（不早于今天）延后一年
        /// </summary>
        public static void SerialAct(string serialNo)
        {
            DateTime end;
            if (!GetEndDate(out end) || end < DateTime.Today)
            {
                end = DateTime.Today;
            }
            UpdateXML(sSystemFile, "SER", serialNo);
            UpdateXML(sSystemFile, "EDS", DESEncrypt.Encrypt(end.AddYears(1).ToString("yyyy-MM-dd")));
        }

        private static bool GetEndDate(out DateTime end)
        {
            end = DateTime.MinValue;
            try
            {
                string eds = ReadXML(sSystemFile, "EDS");
                return eds != null && DateTime.TryParseExact(DESEncrypt.Decrypt(eds.Trim()), "yyyy-MM-dd",
                    System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out end);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 串口设置
        /// <summary>
        /// 读取已保存的串口：每行[MeterID, MeterModel, PortName]；没有时返回0行
        /// </summary>
        public static string[,] getSaveComInfo()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(sComSetFile);
                XmlNodeList ports = doc.DocumentElement.SelectNodes("Port");
                string[,] rows = new string[ports.Count, 3];
                for (int i = 0; i < ports.Count; i++)
                {
                    rows[i, 0] = ports[i].Attributes["MeterID"].Value;
                    rows[i, 1] = ports[i].Attributes["MeterModel"].Value;
                    rows[i, 2] = ports[i].Attributes["PortName"].Value;
                }
                return rows;
            }
            catch
            {
                return new string[0, 3];
            }
        }

        /// <summary>
        /// 保存串口设置与已启用的串口（rows可为null）
        /// </summary>
        public static void WriteComXML(string[,] rows, string baud, string dataBits, string stopBits, string parity)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("COMSet");
            doc.AppendChild(root);
            int count = rows == null ? 0 : rows.GetLength(0);
            AddElement(root, "MeterID", count > 0 ? rows[0, 0] : "");
            AddElement(root, "BaudRate", baud);
            AddElement(root, "DataBits", dataBits);
            AddElement(root, "StopBits", stopBits);
            AddElement(root, "Parity", parity);
            for (int i = 0; i < count; i++)
            {
                XmlElement port = doc.CreateElement("Port");
                port.SetAttribute("MeterID", rows[i, 0]);
                port.SetAttribute("MeterModel", rows[i, 1]);
                port.SetAttribute("PortName", rows[i, 2]);
                root.AppendChild(port);
            }
            Save(doc, sComSetFile);
        }
        #endregion

        #region 数据输出、实时打印
        /// <summary>
        /// 数据输出文件是否存在
        /// </summary>
        public static bool IsExistDataOutFile()
        {
            string file = ReadXML(sSettingFile, "DataOutFile");
            return !string.IsNullOrEmpty(file) && File.Exists(GetFullPath(file));
        }

        /// <summary>
        /// 是否开启数据输出
        /// </summary>
        public static bool IsStartDataOutFile()
        {
            return IsTrue(ReadXML(sSettingFile, "DataOut"));
        }

        /// <summary>
        /// 向数据输出文件追加一条读数；不抛出异常
        /// </summary>
        public static void WriteDataOutFileInfo(string gw, string nw, string tw, string unit, bool isNetWeight)
        {
            try
            {
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + gw + "\t" + nw + "\t" + tw + "\t" + unit + Environment.NewLine;
                File.AppendAllText(GetFullPath(ReadXML(sSettingFile, "DataOutFile")), line, Encoding.UTF8);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否每保存一单即打印
        /// </summary>
        public static bool IsRealPrint()
        {
            return IsTrue(ReadXML(sSettingFile, "RealPrint"));
        }
        #endregion

        #region 数据库升级列表
        /// <summary>
        /// 读取服务器升级列表，按版本号（System.Version）升序；文件缺失或有误时返回null
        /// </summary>
        public static List<ScaleDataGather.Model.ServerDBVersion> GetServerUpdateDBList(string xmlPath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(GetFullPath(xmlPath));
                List<ScaleDataGather.Model.ServerDBVersion> list = new List<ScaleDataGather.Model.ServerDBVersion>();
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    ScaleDataGather.Model.ServerDBVersion model = new ScaleDataGather.Model.ServerDBVersion();
                    model.lan = node.SelectSingleNode("lan").InnerText.Trim();
                    model.ver = node.SelectSingleNode("ver").InnerText.Trim();
                    model.file = node.SelectSingleNode("file").InnerText.Trim();
                    XmlNode time = node.SelectSingleNode("updatetime");
                    if (time != null && time.InnerText.Trim() != "")
                    {
                        model.updatetime = Convert.ToDateTime(time.InnerText.Trim());
                    }
                    list.Add(model);
                }
                list.Sort(delegate (ScaleDataGather.Model.ServerDBVersion x, ScaleDataGather.Model.ServerDBVersion y)
                {
                    return new Version(x.ver).CompareTo(new Version(y.ver));
                });
                return list;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 私有方法
        //相对路径以exe所在目录为准；'\'与'/'都当作目录分隔符
        private static string GetFullPath(string file)
        {
            file = file.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        private static void Save(XmlDocument doc, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            doc.Save(path);
        }

        private static void AddElement(XmlElement parent, string name, string value)
        {
            parent.AppendChild(parent.OwnerDocument.CreateElement(name)).InnerText = value;
        }

        private static bool IsTrue(string value)
        {
            return value != null && (value.Trim() == "1" || value.Trim().ToLower() == "true");
        }
        #endregion
    }
}
