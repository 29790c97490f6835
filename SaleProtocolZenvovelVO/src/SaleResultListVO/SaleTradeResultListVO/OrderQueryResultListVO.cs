using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 委托查询记录列表
    /// </summary>
    public class OrderQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<OrderResultCollectionVO> REC = new List<OrderResultCollectionVO>();

        /// <summary>
        /// 委托查询记录
        /// </summary>
        public List<OrderResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
