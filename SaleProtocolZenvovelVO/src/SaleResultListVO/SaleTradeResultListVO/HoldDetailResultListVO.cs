using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 持仓明细查询记录列表
    /// </summary>
    public class HoldDetailResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<HoldDetailResultCollectionVO> REC = new List<HoldDetailResultCollectionVO>();

        /// <summary>
        /// 持仓明细查询记录
        /// </summary>
        public List<HoldDetailResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
