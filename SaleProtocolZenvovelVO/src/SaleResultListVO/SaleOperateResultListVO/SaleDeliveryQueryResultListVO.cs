using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 交收申请查询记录列表
    /// </summary>
    public class SaleDeliveryQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleDeliveryQueryResultCollectionVO> REC = new List<SaleDeliveryQueryResultCollectionVO>();

        /// <summary>
        /// 交收申请查询记录
        /// </summary>
        public List<SaleDeliveryQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
