using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 发行中签查询记录列表
    /// </summary>
    public class SalePurchasetradeQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SalePurchasetradeQueryResultCollectionVO> REC = new List<SalePurchasetradeQueryResultCollectionVO>();

        /// <summary>
        /// 发行中签查询记录
        /// </summary>
        public List<SalePurchasetradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
