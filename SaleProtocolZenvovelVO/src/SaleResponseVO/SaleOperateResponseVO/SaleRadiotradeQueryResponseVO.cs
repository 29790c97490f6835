/*
 * Ratio placement trade query response. It pairs a SaleRadiotradeQueryResultVO RESULT with a
 * SaleRadiotradeQueryResultListVO of SaleRadiotradeQueryResultCollectionVO records, which the base
 * class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 比例配售成交查询响应
    /// </summary>
    public class SaleRadiotradeQueryResponseVO : ResultListResponseVO<SaleRadiotradeQueryResultVO, SaleRadiotradeQueryResultListVO, SaleRadiotradeQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.radiotrade_query.ToString();
        }
    }
}
