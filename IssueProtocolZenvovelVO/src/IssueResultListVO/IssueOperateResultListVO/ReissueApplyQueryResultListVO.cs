using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// ReissueApplyQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ReissueApplyQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<ReissueApplyQueryResultCollectionVO> REC = new List<ReissueApplyQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<ReissueApplyQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
