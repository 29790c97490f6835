/*
 * Transfer confirmation request built on TransferApplyIDRequestVO with no extra fields, sent as
 * transfer_sure and paired with a new SaleTransferSureResponseVO on each call.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 过户确认请求
    /// </summary>
    public class SaleTransferSureRequestVO : TransferApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleTransferSureResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_sure.ToString();
        }
    }
}
