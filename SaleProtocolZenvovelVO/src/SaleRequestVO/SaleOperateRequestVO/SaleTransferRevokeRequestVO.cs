/*
 * Transfer application revocation request whose identifier fields come from
 * TransferApplyIDRequestVO; it only fixes protocol name transfer_revoke and the response type
 * SaleTransferRevokeResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 过户申请撤销请求
    /// </summary>
    public class SaleTransferRevokeRequestVO : TransferApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleTransferRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_revoke.ToString();
        }
    }
}
