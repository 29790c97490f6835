using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 条件单查询记录列表
    /// </summary>
    public class ConditionOrderQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<ConditionOrderInfo> REC = new List<ConditionOrderInfo>();

        /// <summary>
        /// 条件单查询记录
        /// </summary>
        public List<ConditionOrderInfo> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
