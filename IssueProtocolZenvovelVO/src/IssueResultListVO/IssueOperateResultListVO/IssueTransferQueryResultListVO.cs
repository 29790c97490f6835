using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTransferQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTransferQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueTransferQueryResultCollectionVO> REC = new List<IssueTransferQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueTransferQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
