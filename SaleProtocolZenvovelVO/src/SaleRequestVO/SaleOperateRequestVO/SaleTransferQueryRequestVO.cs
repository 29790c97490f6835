/*
 * Transfer application query request with no fields beyond SessionRequestVO; its protocol name is
 * transfer_query and each call returns a new SaleTransferQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 过户申请查询请求
    /// </summary>
    public class SaleTransferQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleTransferQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_query.ToString();
        }
    }
}
