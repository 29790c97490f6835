using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 成交汇总查询记录列表
    /// </summary>
    public class TradeSumQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<TradeSumResultCollectionVO> REC = new List<TradeSumResultCollectionVO>();

        /// <summary>
        /// 成交汇总查询记录
        /// </summary>
        public List<TradeSumResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
