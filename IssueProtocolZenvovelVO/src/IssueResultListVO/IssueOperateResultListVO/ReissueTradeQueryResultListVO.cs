using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// ReissueTradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ReissueTradeQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<ReissueTradeQueryResultCollectionVO> REC = new List<ReissueTradeQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<ReissueTradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
