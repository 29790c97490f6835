using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 发行申购查询记录列表
    /// </summary>
    public class SalePurchaseorderQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SalePurchaseorderQueryResultCollectionVO> REC = new List<SalePurchaseorderQueryResultCollectionVO>();

        /// <summary>
        /// 发行申购查询记录
        /// </summary>
        public List<SalePurchaseorderQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
