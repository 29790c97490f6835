using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 定向配售成交查询记录列表
    /// </summary>
    public class SaleSpecassignTradeQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleSpecassignTradeQueryResultCollectionVO> REC = new List<SaleSpecassignTradeQueryResultCollectionVO>();

        /// <summary>
        /// 定向配售成交查询记录
        /// </summary>
        public List<SaleSpecassignTradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
