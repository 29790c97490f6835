/*
 * Maximum purchase quantity response with one SalePurchaseMaxqtyQueryResultVO as RESULT. It sets
 * protocolName to purchase_maxqty_query.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 最大申购量查询响应
    /// </summary>
    public class SalePurchaseMaxqtyQueryResponseVO : ResultResponseVO<SalePurchaseMaxqtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchase_maxqty_query.ToString();
        }
    }
}
