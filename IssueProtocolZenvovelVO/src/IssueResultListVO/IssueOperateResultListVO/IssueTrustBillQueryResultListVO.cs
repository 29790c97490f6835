using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTrustBillQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTrustBillQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueTrustBillQueryResultCollectionVO> REC = new List<IssueTrustBillQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueTrustBillQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
