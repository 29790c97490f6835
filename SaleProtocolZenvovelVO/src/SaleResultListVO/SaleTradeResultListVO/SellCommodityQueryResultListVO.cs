using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 卖方商品查询记录列表
    /// </summary>
    public class SellCommodityQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SellCommodityResultCollectionVO> REC = new List<SellCommodityResultCollectionVO>();

        /// <summary>
        /// 卖方商品查询记录
        /// </summary>
        public List<SellCommodityResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
