using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueEnableDeliveryQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueEnableDeliveryQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueEnableDeliveryQueryResultCollectionVO> REC = new List<IssueEnableDeliveryQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueEnableDeliveryQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
