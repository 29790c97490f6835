using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 持仓汇总查询记录列表
    /// </summary>
    public class HoldSumQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<HoldSumResultCollectionVO> REC = new List<HoldSumResultCollectionVO>();

        /// <summary>
        /// 持仓汇总查询记录
        /// </summary>
        public List<HoldSumResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
