using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// CommDataQueryResponseVO的RESULTLIST段
    /// </summary>
    public class CommDataQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<CommDataResultCollectionVO> REC = new List<CommDataResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<CommDataResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
