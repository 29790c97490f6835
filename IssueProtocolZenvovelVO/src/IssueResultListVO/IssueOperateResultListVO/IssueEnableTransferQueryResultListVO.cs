using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueEnableTransferQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueEnableTransferQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueEnableTransferQueryResultCollectionVO> REC = new List<IssueEnableTransferQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueEnableTransferQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
