/*
 * Starts the trading client from the command line. It checks that a user name and password were
 * given and builds an HTTP communication object from two appSettings URLs. It then logs on and,
 * only on success, runs InitReact before opening MainForm. InitReact has to come after logon and
 * before the form, because it fills shared singletons (ReactMemoryData, CommonMemoryData) and
 * names the per-user settings file from CurUserID.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel;
using CommunicateInterface.Zenvovel.Interface;
using ReactService;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;

namespace ReactTradeView
{
    /// <summary>
    /// 交易界面启动：ReactTradeView.exe 用户名 密码。交易服务器地址取自 ReactTradeView.exe.config 的
    /// appSettings（TradeServerSafeUrl、TradeServerUrl）；登录失败时显示服务器返回的信息并退出。
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With fewer than two arguments the usage text is shown and nothing else runs;
            // arguments after the second are ignored.
            if (args.Length < 2)
            {
                MessageBox.Show("用法：ReactTradeView.exe 用户名 密码", "提示");
                return;
            }
            ICommunicate communicate = new HttpCommunicate(ConfigurationManager.AppSettings["TradeServerSafeUrl"], ConfigurationManager.AppSettings["TradeServerUrl"]);
            string message;
            // On failure the message that Logon fills is shown and the program exits without
            // running InitReact or opening any window.
            if (!LogonHandle.Logon(communicate, args[0], args[1], out message))
            {
                MessageBox.Show(message, "登录失败");
                return;
            }
            InitReact(communicate);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// 登录后、创建主窗口前的准备：工作目录设为程序目录（配置文件按相对路径读取），
        /// 通讯对象交给 ReactMemoryData，用户设置文件、皮肤与图标、分辨率缩放比例和错误码。
        /// </summary>
        public static void InitReact(ICommunicate communicate)
        {
            // This is done first so that later relative file access resolves against the program
            // folder rather than the folder the exe was launched from.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            ReactMemoryData.GetInstance().ReactCommunicate = communicate;
            CommonMemoryData commonData = CommonMemoryData.GetInstance();
            // An existing logger is kept; the React logger is only filled in when none is set.
            if (commonData.CommonLogger == null)
            {
                commonData.CommonLogger = ReactMemoryData.GetInstance().ReactLogger;
            }
            // 用户设置文件不存在时按默认设置建立
            string setFile = EnvironmentUtil.GetFullPath("ReactModule/Config/" + commonData.CurUserID + "ReactTradeSet.ini");
            // For user ID "u1" this is ReactModule/Config/u1ReactTradeSet.ini, copied from the
            // default template; an existing file is never overwritten, and File.Copy throws if the
            // template is missing.
            if (!File.Exists(setFile))
            {
                File.Copy(EnvironmentUtil.GetFullPath("ReactModule/Config/ReactTradeSet.ini"), setFile);
            }
            commonData.SkinColorURL = EnvironmentUtil.GetFullPath("ReactModule/Skin/");
            commonData.SysConfigInfo.SysIcon = new Icon(EnvironmentUtil.GetFullPath("ReactModule/Skin/Image/React.ico"));
            ControlLayout.InitScaleValue();
            SysErrorCode.InitErrorCode();
        }
    }
}
