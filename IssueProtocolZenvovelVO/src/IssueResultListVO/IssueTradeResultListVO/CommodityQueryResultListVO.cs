using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// CommodityQueryResponseVO的RESULTLIST段
    /// </summary>
    public class CommodityQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<CommodityResultCollectionVO> REC = new List<CommodityResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<CommodityResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
