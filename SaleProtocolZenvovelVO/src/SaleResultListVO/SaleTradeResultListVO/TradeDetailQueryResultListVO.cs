using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 成交查询记录列表
    /// </summary>
    public class TradeDetailQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<TradeDetailResultCollectionVO> REC = new List<TradeDetailResultCollectionVO>();

        /// <summary>
        /// 成交查询记录
        /// </summary>
        public List<TradeDetailResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
