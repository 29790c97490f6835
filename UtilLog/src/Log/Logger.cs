using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UtilLog.Enum;

namespace UtilLog.Log
{
    /// <summary>
    /// Appends lines to Log/&lt;identify&gt;/&lt;yyyyMMdd&gt;.log under the program folder. Safe to call
    /// from any thread; a failure to write is dropped, so logging never throws into the caller.
    /// </summary>
    public class Logger
    {
        // One lock per log folder, shared by every Logger of the same identify.
        private static readonly Dictionary<ELogIdentify, object> locks = new Dictionary<ELogIdentify, object>();

        private ELogIdentify identify;
        private object fileLock;

        public Logger(ELogIdentify identify)
        {
            this.identify = identify;
            lock (locks)
            {
                if (!locks.TryGetValue(identify, out fileLock))
                {
                    fileLock = new object();
                    locks[identify] = fileLock;
                }
            }
        }

        public void Error(string message)
        {
            try
            {
                DateTime now = DateTime.Now;
                string folder = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"), identify.ToString());
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ERROR {1}{2}", now, message, Environment.NewLine);
                lock (fileLock)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, now.ToString("yyyyMMdd") + ".log"), line, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // Logging must not break the caller, which is usually already in a catch block.
            }
        }
    }
}
