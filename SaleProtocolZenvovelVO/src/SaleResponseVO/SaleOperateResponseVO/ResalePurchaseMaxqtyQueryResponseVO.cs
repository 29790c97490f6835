/*
 * Resale maximum purchase quantity response with one ResalePurchaseMaxqtyQueryResultVO as RESULT.
 * It sets protocolName to resale_purchase_maxqty_query.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 二次发售最大申购量查询响应
    /// </summary>
    public class ResalePurchaseMaxqtyQueryResponseVO : ResultResponseVO<ResalePurchaseMaxqtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_purchase_maxqty_query.ToString();
        }
    }
}
