using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// TradeSumQueryResponseVO的RESULTLIST段
    /// </summary>
    public class TradeSumQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<TradeSumResultCollectionVO> REC = new List<TradeSumResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<TradeSumResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
