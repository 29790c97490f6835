/*
 * Binds the single-result response base to FirmSumInfoResultVO and to the firmsum_info protocol
 * name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 会员资金汇总查询响应
    /// </summary>
    public class FirmSumInfoResponseVO : ResultResponseVO<FirmSumInfoResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "firmsum_info".
            protocolName = EProtocolName.firmsum_info.ToString();
        }
    }
}
