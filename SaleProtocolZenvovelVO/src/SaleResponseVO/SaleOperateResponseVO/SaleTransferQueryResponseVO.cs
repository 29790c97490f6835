/*
 * Transfer application query response. RESULT is a SaleTransferQueryResultVO, and the list holds
 * SaleTransferQueryResultCollectionVO records in a SaleTransferQueryResultListVO, which the base
 * class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 过户申请查询响应
    /// </summary>
    public class SaleTransferQueryResponseVO : ResultListResponseVO<SaleTransferQueryResultVO, SaleTransferQueryResultListVO, SaleTransferQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_query.ToString();
        }
    }
}
