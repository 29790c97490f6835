using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// HoldDetailResponseVO的RESULTLIST段
    /// </summary>
    public class HoldDetailResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<HoldDetailResultCollectionVO> REC = new List<HoldDetailResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<HoldDetailResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
