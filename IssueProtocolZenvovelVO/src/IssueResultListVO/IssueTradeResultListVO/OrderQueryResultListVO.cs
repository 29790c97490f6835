using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// OrderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class OrderQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<OrderResultCollectionVO> REC = new List<OrderResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<OrderResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
