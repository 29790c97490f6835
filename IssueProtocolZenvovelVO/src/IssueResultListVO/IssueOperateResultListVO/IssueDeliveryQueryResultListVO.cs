using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueDeliveryQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueDeliveryQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueDeliveryQueryResultCollectionVO> REC = new List<IssueDeliveryQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueDeliveryQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
