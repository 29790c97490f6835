using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueRadiotradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueRadiotradeQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueRadiotradeQueryResultCollectionVO> REC = new List<IssueRadiotradeQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueRadiotradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
