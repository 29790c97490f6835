/*
 * Starts the application: it requires an account and a password on the command line, prepares the
 * working directory, the logger and the error codes, then logs on to the trading server over HTTP.
 * Only after a successful logon does it store the connection in the shared bill data and open the
 * main form.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel;
using SYSCommon.Library;

using BillView;
namespace BillView
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：BillView.exe 交易商账号 密码。交易服务器地址取自 BillView.exe.config 的
        /// appSettings（TradeServerSafeUrl、TradeServerUrl）；登录失败时显示服务器返回的信息并退出。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The account and password are taken by position; any extra arguments are ignored.
            if (args.Length < 2)
            {
                MessageBox.Show("用法：BillView.exe 交易商账号 密码", "提示");
                return;
            }
            // BillForm reads BillModule/Config/BillView.xml relative to the current directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // A logger that is already set is kept; otherwise the common layer shares the bill
            // module's logger.
            if (SYSCommon.CommonMemoryData.GetInstance().CommonLogger == null)
            {
                SYSCommon.CommonMemoryData.GetInstance().CommonLogger = BillService.BillMemoryData.GetInstance().BillLogger;
            }
            // Loads ErrorCode.xml on a pool thread, so a refused logon can already be explained.
            SysErrorCode.InitErrorCode();
            HttpCommunicate communicate = new HttpCommunicate(ConfigurationManager.AppSettings["TradeServerSafeUrl"], ConfigurationManager.AppSettings["TradeServerUrl"]);
            string message;
            if (!LogonHandle.Logon(communicate, args[0], args[1], out message))
            {
                MessageBox.Show(message, "登录失败");
                return;
            }
            // Stored only after a successful logon, so the bill services work with a logged-on
            // connection.
            BillService.BillMemoryData.GetInstance().BillCommunicate = communicate;

            Application.Run(new BillForm());
        }
    }
}
