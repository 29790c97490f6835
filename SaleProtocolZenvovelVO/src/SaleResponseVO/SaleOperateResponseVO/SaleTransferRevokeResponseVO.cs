/*
 * Transfer revocation response with one SaleTransferRevokeResultVO as RESULT. Only protocolName,
 * transfer_revoke, is set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 过户申请撤销响应
    /// </summary>
    public class SaleTransferRevokeResponseVO : ResultResponseVO<SaleTransferRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_revoke.ToString();
        }
    }
}
