using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 挂单明细查询记录列表
    /// </summary>
    public class PendingQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<PendingOrderResultCollectionVO> REC = new List<PendingOrderResultCollectionVO>();

        /// <summary>
        /// 挂单明细查询记录
        /// </summary>
        public List<PendingOrderResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
