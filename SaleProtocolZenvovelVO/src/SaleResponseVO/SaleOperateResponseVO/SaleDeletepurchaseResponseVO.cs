/*
 * Purchase cancellation response with one SaleDeletepurchaseResultVO as RESULT. Its protocol name
 * is deletepurchase, which has no sale prefix.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 撤销申购响应
    /// </summary>
    public class SaleDeletepurchaseResponseVO : ResultResponseVO<SaleDeletepurchaseResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.deletepurchase.ToString();
        }
    }
}
