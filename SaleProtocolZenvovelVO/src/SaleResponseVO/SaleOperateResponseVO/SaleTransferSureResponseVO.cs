/*
 * Transfer confirmation response with one SaleTransferSureResultVO as RESULT. It sets protocolName
 * to transfer_sure.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 过户确认响应
    /// </summary>
    public class SaleTransferSureResponseVO : ResultResponseVO<SaleTransferSureResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_sure.ToString();
        }
    }
}
