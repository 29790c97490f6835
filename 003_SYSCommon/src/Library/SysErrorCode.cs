/*
 * Maps server error codes to display messages, using a dictionary loaded from ErrorCode.xml.
 * InitErrorCode queues LoadErrorCode on the thread pool and returns at once. The loader waits
 * while the file is held by a writer, then swaps in the dictionary built by ErrorCodeVisit. Until
 * that swap, or if loading fails, the dictionary is empty and GetErrorMessageByErrorCode returns
 * the code unchanged. Once the dictionary is loaded, a known code gives its message, sometimes
 * followed by the code in brackets, and an unknown code falls back to the entry stored under
 * DefaultErrorCode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using Crypt.Util;
using SYSCommon.Library;
using UtilCommon;


namespace SYSCommon.Library
{
    /// <summary>
    /// 错误码处理
    /// </summary>
    public class SysErrorCode
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        //错误码配置文件
        private static string ErrorCodeConfigName = "ErrorCode.xml";

        //错误码字典
        private static Dictionary<string, string> ErrorCodeDic = new Dictionary<string, string>();
        /// <summary>
        /// 默认错误码
        /// </summary>
        private static string DefaultErrorCode = "-998300000000";
        /// <summary>
        /// 显示错误码类型
        /// </summary>
        private static string ShowErrorCodeType = "9";
        /// <summary>
        /// 显示错误码位数
        /// </summary>
        private static int ShowErrorCodeNum = 4;
        /// <summary>
        /// 初始化错误码
        /// </summary>
        public static void InitErrorCode()
        {
            // Loading runs on a pool thread, so the caller is not held up by waiting on the file
            // or parsing it. Lookups made in the meantime still see the empty dictionary.
            WaitCallback waitCallback = new WaitCallback(LoadErrorCode);
            ThreadPool.QueueUserWorkItem(waitCallback, null);
        }
        /// <summary>
        /// 加载错误码
        /// </summary>
        /// <param name="o"></param>
        private static void LoadErrorCode(object o)
        {
            try
            {
                string configFullName = EnvironmentUtil.GetFullPath(ErrorCodeConfigName);
                // Waiting happens only when the file exists. A missing file goes straight to
                // ErrorCodeVisit with the resolved path.
                if (File.Exists(configFullName))
                {
                    // Polls every 200 ms, reopening the file each time through IsFileInUse, and
                    // moves on only once an open for reading succeeds.
                    while (IsFileInUse(configFullName))
                    {
                        Thread.Sleep(200);
                    }
                }
                // Replaces the whole dictionary reference in one assignment. A concurrent lookup
                // therefore uses either the old dictionary or the complete new one.
                ErrorCodeDic = ErrorCodeVisit.GetErrorCodeList(configFullName);
            }
            catch (Exception ex)
            {
                // On failure the error is logged and ErrorCodeDic keeps its previous value, which
                // at startup is the empty dictionary.
                CommonMemoryData.GetInstance().CommonLogger.Error("加载错误码数据异常：" + ex.Message+ex.StackTrace);
            }

        }
        /// <summary>
        /// 文件是否在使用
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static bool IsFileInUse(string fileName)
        {

            // Opened for reading while others may read and write (like _lopen with
            // OF_SHARE_DENY_NONE, which Mono lacks): only a writer holding the file locks it out,
            // and a read-only file is not taken for one in use.
            bool inUse = false;
            try
            {
                // The using block is empty: opening and then closing the stream is the entire
                // test.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                }
            }
            catch (IOException)
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // a missing path also reports true. LoadErrorCode calls this method only after
                // File.Exists. Exceptions that are not IOException, such as
                // UnauthorizedAccessException, reach the caller.
                inUse = true;
            }

            return inUse;
        }
        /// <summary>
        ///  根据错误码获取错误信息
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string GetErrorMessageByErrorCode(string errorCode)
        {
            // Before loading finishes, or when the file held no entries, the raw code is handed
            // back so the caller still has something to display.
            if (ErrorCodeDic == null || ErrorCodeDic.Count == 0)
            {
                return errorCode;
            }
            // Stays empty when the code is unknown and there is no default entry, and also when
            // the lookup throws.
            string message = "";
            try
            {
                if (ErrorCodeDic.ContainsKey(errorCode))
                {
                    string errorCelConfigValue = string.Empty;
                    // Codes of ShowErrorCodeNum characters or fewer leave errorCelConfigValue
                    // empty, so they are shown without the bracketed code.
                    if (errorCode.Length > ShowErrorCodeNum)
                    {
                        errorCelConfigValue = errorCode.Substring(errorCode.Length - ShowErrorCodeNum, ShowErrorCodeNum);
                    }
                    // The last four characters decide the format. For example, "-100019001" ends
                    // in "9001", which starts with "9", giving "text[-100019001]". "-100010001"
                    // ends in "0001", giving just "text".
                    if (!string.IsNullOrEmpty(errorCelConfigValue) && errorCelConfigValue.StartsWith(ShowErrorCodeType))
                    {
                        message = string.Format("{0}[{1}]", ErrorCodeDic[errorCode], errorCode);
                    }
                    else
                    {
                        message = string.Format("{0}", ErrorCodeDic[errorCode]);
                    }
                }
                else if (ErrorCodeDic.ContainsKey(DefaultErrorCode))
                {
                    // An unknown code gets the default entry's text with the unknown code appended
                    // in brackets, for example "default text[-123]".
                    message = string.Format("{0}[{1}]", ErrorCodeDic[DefaultErrorCode], errorCode);
                }
            }
            catch (Exception ex)
            {
                // A null errorCode makes ContainsKey throw ArgumentNullException. It is caught
                // here and the method returns the empty message.
                CommonMemoryData.GetInstance().CommonLogger.Error("根据错误码获取错误信息失败,原因为：" + ex.Message + ex.StackTrace);
            }
            return message;
        }
    }
}
