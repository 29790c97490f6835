/*
 * Closes the list-response base over CommDataQueryResultVO, CommDataQueryResultListVO and
 * CommDataResultCollectionVO, and gives it the commdata_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 商品行情查询响应
    /// </summary>
    public class CommDataQueryResponseVO : ResultListResponseVO<CommDataQueryResultVO, CommDataQueryResultListVO, CommDataResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "commdata_query", not the enum's numeric
            // value.
            protocolName = EProtocolName.commdata_query.ToString();
        }
    }
}
