using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// ReissueCommodityQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ReissueCommodityQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<ReissueCommodityQueryResultCollectionVO> REC = new List<ReissueCommodityQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<ReissueCommodityQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
