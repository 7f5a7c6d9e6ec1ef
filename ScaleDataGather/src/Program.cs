using System;
using System.Windows.Forms;

namespace ScaleDataGather
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。登录窗体拥有消息循环，主窗体运行时它只是隐藏。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // XML\Text.xml is read relative to the current directory.
            Environment.CurrentDirectory = Application.StartupPath;
            Application.Run(new loginFrm());
        }
    }
}
