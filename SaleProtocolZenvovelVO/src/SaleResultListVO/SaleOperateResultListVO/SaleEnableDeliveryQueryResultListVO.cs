using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 可交收持仓查询记录列表
    /// </summary>
    public class SaleEnableDeliveryQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleEnableDeliveryQueryResultCollectionVO> REC = new List<SaleEnableDeliveryQueryResultCollectionVO>();

        /// <summary>
        /// 可交收持仓查询记录
        /// </summary>
        public List<SaleEnableDeliveryQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
