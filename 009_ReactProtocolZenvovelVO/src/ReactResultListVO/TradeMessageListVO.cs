/*
 * Carries the TDS list of notice entries behind a read-write property.
 */
using System.Collections.Generic;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 公告信息
    /// </summary>
    public class TradeMessageListVO
    {
        /// <summary>
        /// 公告信息集合
        /// </summary>
        private List<TradeMessageInfoVO> TDS;

        public List<TradeMessageInfoVO> M_TradeMessage
        {
            get { return TDS; }
            // Stores the given list reference; TDS is null until set.
            set { TDS = value; }
        }
    }
}
