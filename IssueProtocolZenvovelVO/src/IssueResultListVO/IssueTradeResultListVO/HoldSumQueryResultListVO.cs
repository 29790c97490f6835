using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// HoldSumQueryResponseVO的RESULTLIST段
    /// </summary>
    public class HoldSumQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<HoldSumResultCollectionVO> REC = new List<HoldSumResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<HoldSumResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
