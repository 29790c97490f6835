using System;


namespace IssueService
{
    /// <summary>
    /// Static helpers that add or strip the market-code prefix on IDs exchanged with the server.
    /// </summary>
    public class CommonMethod
    {
        /// <summary>
        /// 添加市场代码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string AddMarketID(string id)
        {
            // A null or empty ID is returned unchanged, so no prefix is ever added to a blank
            // value.
            if (String.IsNullOrEmpty(id))
            {
                return id;
            }
            else
            {
                string sReturn = string.Empty;
                // With no market code set, "99" is the prefix: "1001" becomes "991001".
                if (String.IsNullOrEmpty(SYSCommon.CommonMemoryData.GetInstance().MarketID))
                {
                    sReturn = String.Format("99{0}", id);
                }
                else
                {
                    sReturn = String.Format("{0}{1}", SYSCommon.CommonMemoryData.GetInstance().MarketID, id);
                }

                return sReturn;
            }
        }

        /// <summary>
        /// 移除市场代码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RemoveMarketID(string id)
        {
            // The prefix that AddMarketID uses is stripped: the configured market code, or "99"
            // when none is set, so "991001" becomes "1001".
            string prefix = SYSCommon.CommonMemoryData.GetInstance().MarketID;
            if (String.IsNullOrEmpty(prefix))
            {
                prefix = "99";
            }
            if (!String.IsNullOrEmpty(id) && id.StartsWith(prefix, StringComparison.Ordinal))
            {
                return id.Substring(prefix.Length);
            }
            return id;
        }
    }
}
