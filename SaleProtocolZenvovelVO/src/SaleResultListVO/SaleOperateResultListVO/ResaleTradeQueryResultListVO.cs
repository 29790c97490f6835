using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 二次发售成交查询记录列表
    /// </summary>
    public class ResaleTradeQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<ResaleTradeQueryResultCollectionVO> REC = new List<ResaleTradeQueryResultCollectionVO>();

        /// <summary>
        /// 二次发售成交查询记录
        /// </summary>
        public List<ResaleTradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
