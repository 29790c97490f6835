using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTrustplanQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTrustplanQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueTrustplanQueryResultCollectionVO> REC = new List<IssueTrustplanQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueTrustplanQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
