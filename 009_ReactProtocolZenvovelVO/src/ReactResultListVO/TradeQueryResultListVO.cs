using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 成交查询响应List报文
    /// </summary>
    public class TradeQueryResultListVO
    {
        /// <summary>
        /// 成交信息集合
        /// </summary>
        private List<TradeInfoCollectionVO> REC;
        /// <summary>
        /// 成交信息
        /// </summary>
        public List<TradeInfoCollectionVO> TradeInfoList { get { return this.REC; } }
    }
}
