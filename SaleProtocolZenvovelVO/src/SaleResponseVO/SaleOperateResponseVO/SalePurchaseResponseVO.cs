/*
 * Issue purchase response with one SalePurchaseResultVO as RESULT. Only protocolName, purchase, is
 * set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 发行申购响应
    /// </summary>
    public class SalePurchaseResponseVO : ResultResponseVO<SalePurchaseResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchase.ToString();
        }
    }
}
