/*
 * Binds the single-result response base to FirmInfoResultVO and to the firm_info protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 会员信息查询响应
    /// </summary>
    public class FirmInfoResponseVO : ResultResponseVO<FirmInfoResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "firm_info".
            protocolName = EProtocolName.firm_info.ToString();
        }
    }
}
