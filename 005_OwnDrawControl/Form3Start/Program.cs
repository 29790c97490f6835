/*
 * Starts the control library's demo by running Form3 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Form3Start
{
    /// <summary>
    /// 打开控件库的演示窗体Form3
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must come before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new OwnDrawControl.Form3());
        }
    }
}
