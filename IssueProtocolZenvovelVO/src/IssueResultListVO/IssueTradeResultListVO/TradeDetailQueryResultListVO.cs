using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// TradeDetailQueryResponseVO的RESULTLIST段
    /// </summary>
    public class TradeDetailQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<TradeDetailResultCollectionVO> REC = new List<TradeDetailResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<TradeDetailResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
