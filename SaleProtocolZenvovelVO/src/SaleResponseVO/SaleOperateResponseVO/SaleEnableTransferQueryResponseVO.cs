/*
 * Transferable holdings query response. It pairs a SaleEnableTransferQueryResultVO RESULT with a
 * SaleEnableTransferQueryResultListVO of SaleEnableTransferQueryResultCollectionVO records.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 可过户持仓查询响应
    /// </summary>
    public class SaleEnableTransferQueryResponseVO : ResultListResponseVO<SaleEnableTransferQueryResultVO, SaleEnableTransferQueryResultListVO, SaleEnableTransferQueryResultCollectionVO>
    {
        /// <summary>
        /// The enum member's name becomes protocolName, so renaming the member changes the header
        /// text.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.enable_transfer_query.ToString();
        }
    }
}
