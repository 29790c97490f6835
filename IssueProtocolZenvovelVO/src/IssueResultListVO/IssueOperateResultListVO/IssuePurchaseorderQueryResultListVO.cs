using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssuePurchaseorderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssuePurchaseorderQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssuePurchaseorderQueryResultCollectionVO> REC = new List<IssuePurchaseorderQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssuePurchaseorderQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
