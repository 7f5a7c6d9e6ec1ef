// Stand-in for LTP.Common.ConfigHelper, outside code that cannot be had here: reads appSettings.
using System.Configuration;

namespace LTP.Common
{
    public static class ConfigHelper
    {
        /// <summary>The appSetting as an int; 0 when it is missing or not a number.</summary>
        public static int GetConfigInt(string key)
        {
            int result;
            int.TryParse(ConfigurationManager.AppSettings[key], out result);
            return result;
        }
    }
}
