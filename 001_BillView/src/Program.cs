using System;
using System.Windows.Forms;

using BillView;
namespace BillView
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Run blocks until BillForm closes, and that ends the application.
            Application.Run(new BillForm());
        }
    }
}
