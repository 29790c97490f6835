using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssuePurchasetradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssuePurchasetradeQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssuePurchasetradeQueryResultCollectionVO> REC = new List<IssuePurchasetradeQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssuePurchasetradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
