/*
 * Directed placement order query response. It pairs a SaleSpecassignOrderQueryResultVO RESULT with
 * a SaleSpecassignOrderQueryResultListVO of SaleSpecassignOrderQueryResultCollectionVO records.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 定向配售委托查询响应
    /// </summary>
    public class SaleSpecassignOrderQueryResponseVO : ResultListResponseVO<SaleSpecassignOrderQueryResultVO, SaleSpecassignOrderQueryResultListVO, SaleSpecassignOrderQueryResultCollectionVO>
    {
        /// <summary>
        /// The enum member's name becomes protocolName, so renaming the member changes the header
        /// text.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.specassign_order_query.ToString();
        }
    }
}
