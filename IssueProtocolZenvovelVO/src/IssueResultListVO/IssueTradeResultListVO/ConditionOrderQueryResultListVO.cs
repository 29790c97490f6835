using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// ConditionOrderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ConditionOrderQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<ConditionOrderInfo> REC = new List<ConditionOrderInfo>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<ConditionOrderInfo> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
