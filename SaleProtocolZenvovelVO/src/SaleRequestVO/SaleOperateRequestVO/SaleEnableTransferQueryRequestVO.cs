/*
 * Query request for positions open to transfer that adds nothing to SessionRequestVO; its protocol
 * name is enable_transfer_query and each call returns a new SaleEnableTransferQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 可过户持仓查询请求
    /// </summary>
    public class SaleEnableTransferQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleEnableTransferQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.enable_transfer_query.ToString();
        }
    }
}
