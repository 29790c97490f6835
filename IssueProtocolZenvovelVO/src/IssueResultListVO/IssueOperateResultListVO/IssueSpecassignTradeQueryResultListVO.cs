using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueSpecassignTradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueSpecassignTradeQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueSpecassignTradeQueryResultCollectionVO> REC = new List<IssueSpecassignTradeQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueSpecassignTradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
