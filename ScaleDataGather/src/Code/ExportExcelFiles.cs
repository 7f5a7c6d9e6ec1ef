/*
 * Reports which Excel install is present by probing Office InstallRoot keys under the local
 * machine registry hive and checking that Excel.exe exists in each recorded folder. The single
 * static method returns a version label string and keeps no state between calls.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;


namespace ScaleDataGather.Code
{
    class ExportExcelFiles
    {
        /// <summary>
        /// 注册表检测Excel版本
        /// </summary>
        /// <returns></returns>
        public static string ExistsRegedit()
        {
            // Returned unchanged when none of the probed keys exists or none of their folders
            // contains Excel.exe.
            string excelVersion = "其它版本";

            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey key_2003 = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\11.0\\Excel\\InstallRoot\\");
            Microsoft.Win32.RegistryKey key_2007 = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\12.0\\Excel\\InstallRoot\\");
            Microsoft.Win32.RegistryKey key_2010 = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\14.0\\Excel\\InstallRoot\\");
            Microsoft.Win32.RegistryKey key_2012 = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\16.0\\Excel\\InstallRoot\\");
            // The checks run from the 11.0 key to the 16.0 key and each success overwrites
            // excelVersion, so the last match wins; with both 12.0 and 16.0 installed, the result
            // is "2012".
            if (key_2003 != null)
            {
                string ExcelKey2003 = key_2003.GetValue("Path").ToString();
                key_2003.Close();
                // The Path value is joined directly to the file name, so it must end with a
                // directory separator for the check to find the file.
                if (File.Exists(ExcelKey2003 + "Excel.exe"))
                {
                    excelVersion = "2003";
                }
            }
            if (key_2007 != null)
            {
                string ExcelKey2007 = key_2007.GetValue("Path").ToString();
                key_2007.Close();
                if (File.Exists(ExcelKey2007 + "Excel.exe"))
                {
                    excelVersion = "2007";
                }
            }
            if (key_2010 != null)
            {
                string ExcelKey2010 = key_2010.GetValue("Path").ToString();
                key_2010.Close();
                if (File.Exists(ExcelKey2010 + "Excel.exe"))
                {
                    excelVersion = "2010";
                }
            }
            if (key_2012 != null)
            {
                string ExcelKey2012 = key_2012.GetValue("Path").ToString();
                key_2012.Close();
                if (File.Exists(ExcelKey2012 + "Excel.exe"))
                {
                    excelVersion = "2012";
                }
            }

            return excelVersion;
        }
    }
}
