/*
 * Checks network reachability by pinging one fixed public host and records a readable outcome in a
 * shared static string.
 */
using System;
using System.Net.NetworkInformation;

namespace SYSCommon.Library
{
    public static class LocalNetEnable
    {
        /// <summary>
        /// Holds the status text from the most recent call. It is shared by all callers and cleared
        /// at the start of each check.
        /// </summary>
        public static string pingInfo = string.Empty;
        /// <summary>
        /// 本机能不能 上网
        /// </summary>
        /// <returns></returns>
        public static bool isNetEnable()
        {
            try
            {
                Ping ping = new Ping();
                pingInfo = string.Empty;
                // Blocks the calling thread until a reply arrives or the ping times out.
                PingReply sPingrpsRqest = ping.Send("www.baidu.com");

                if (sPingrpsRqest.Status == IPStatus.Success)
                {
                    pingInfo = "网络测试成功";
                    return true;
                }
                else
                {
                    pingInfo = "网络测试失败";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Errors such as a failed host name lookup return false instead of being thrown.
                pingInfo = "网络测试异常：" + e.Message;
                return false;
            }
        }
    }
}
