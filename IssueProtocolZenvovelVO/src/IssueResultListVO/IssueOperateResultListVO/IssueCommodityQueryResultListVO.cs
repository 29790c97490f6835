using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueCommodityQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueCommodityQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueCommodityQueryResultCollectionVO> REC = new List<IssueCommodityQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueCommodityQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
