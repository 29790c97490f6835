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
            // Only the "99" prefix is stripped, so "991001" becomes "1001", while an ID carrying
            // any other market code is returned unchanged.
            if (!String.IsNullOrEmpty(id) && id.Length >= 2 && id.Substring(0, 2) == "99")
            {
                return id.Substring(2);
            }
            return id;
        }
    }
}
