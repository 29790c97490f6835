using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace SaleService
{
    /// <summary>
    /// 公共处理类
    /// </summary>
    public class CommonMethod
    {

        #region 方法

        /// <summary>
        /// 向帐户ID中填加所属市场代码
        /// </summary>
        /// <param name="id">用户ID</param>
        /// <returns>目标ID</returns>
        public static string AddMarketID(string id)
        {
            // Null and empty IDs pass through unchanged, so no prefix is ever added to nothing.
            if (string.IsNullOrEmpty(id))
                return id;

            string destId = string.Empty;
            // When no market ID is configured, "99" is used, so for example "1234" becomes
            // "991234".
            if (string.IsNullOrEmpty(CommonMemoryData.GetInstance().MarketID))
                destId = string.Format("99{0}", id);
            else
                destId = string.Format("{0}{1}", CommonMemoryData.GetInstance().MarketID, id);


            return destId;
        }

        /// <summary>
        /// 从帐户ID中去除所属市场代码
        /// </summary>
        /// <param name="id">用户ID</param>
        /// <returns>目标ID</returns>
        public static string RemoveMarketID(string id)
        {
            // The prefix that AddMarketID adds is stripped: the configured market code, or "99"
            // when none is set, so "991234" becomes "1234".
            string marketId = CommonMemoryData.GetInstance().MarketID;
            if (string.IsNullOrEmpty(marketId))
                marketId = "99";
            if (!string.IsNullOrEmpty(id) && id.StartsWith(marketId, System.StringComparison.Ordinal))
                return id.Substring(marketId.Length);

            return id;
        }

        #endregion

    }
}
