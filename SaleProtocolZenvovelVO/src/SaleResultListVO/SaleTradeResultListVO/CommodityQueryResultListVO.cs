using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 商品信息查询记录列表
    /// </summary>
    public class CommodityQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<CommodityResultCollectionVO> REC = new List<CommodityResultCollectionVO>();

        /// <summary>
        /// 商品信息查询记录
        /// </summary>
        public List<CommodityResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
