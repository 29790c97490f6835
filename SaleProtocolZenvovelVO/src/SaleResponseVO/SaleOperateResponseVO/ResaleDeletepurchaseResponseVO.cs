/*
 * Resale purchase cancellation response with one ResaleDeletepurchaseResultVO as RESULT. Only
 * protocolName, resale_deletepurchase, is set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 二次发售撤销申购响应
    /// </summary>
    public class ResaleDeletepurchaseResponseVO : ResultResponseVO<ResaleDeletepurchaseResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_deletepurchase.ToString();
        }
    }
}
