using System;
using System.Windows.Forms;

namespace SYSCommon
{
    /// <summary>
    /// 功能:程序启动简单流程
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before the first window is created in the process, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
