using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueRatioassignQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueRatioassignQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueRatioassignQueryResultCollectionVO> REC = new List<IssueRatioassignQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueRatioassignQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
