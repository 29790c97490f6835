using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 商品行情查询记录列表
    /// </summary>
    public class CommDataQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<CommDataResultCollectionVO> REC = new List<CommDataResultCollectionVO>();

        /// <summary>
        /// 商品行情查询记录
        /// </summary>
        public List<CommDataResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
