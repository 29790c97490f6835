using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTrustapplyQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTrustapplyQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueTrustapplyQueryResultCollectionVO> REC = new List<IssueTrustapplyQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueTrustapplyQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
