using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueSpecassignOrderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueSpecassignOrderQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueSpecassignOrderQueryResultCollectionVO> REC = new List<IssueSpecassignOrderQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueSpecassignOrderQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
