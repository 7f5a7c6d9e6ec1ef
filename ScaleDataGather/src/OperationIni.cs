using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ScaleDataGather
{
    /// <summary>
    /// 读取秤的配置文件 scaleconfig\_端口.ini
    /// </summary>
    public static class OperationIni
    {
        /// <summary>
        /// 读取配置（每行 键=值）；文件不存在时返回 null
        /// </summary>
        public static Hashtable LoadConfig(string key)
        {
            string file = Application.StartupPath + "/scaleconfig/_" + key + ".ini";
            if (!File.Exists(file)) return null;

            Hashtable config = new Hashtable();
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i > 0) config[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            return config;
        }
    }
}
