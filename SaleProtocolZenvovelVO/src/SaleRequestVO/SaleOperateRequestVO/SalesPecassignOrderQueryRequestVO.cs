/*
 * Adds nothing to SessionRequestVO except the protocol name specassign_order_query and a new
 * SaleSpecassignOrderQueryResponseVO for the reply. Its text is the base output plus the session
 * element.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 定向配售委托查询请求
    /// </summary>
    public class SalesPecassignOrderQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleSpecassignOrderQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.specassign_order_query.ToString();
        }
    }
}
