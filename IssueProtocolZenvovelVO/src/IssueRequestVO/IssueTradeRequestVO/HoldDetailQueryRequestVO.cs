/*
 * Requests the hold detail query. Any fields and tags come from CommodityHoldRequestVO. This class
 * only fixes the reply type, HoldDetailResponseVO, and the holddetail_query protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:持仓明细查询请求
    /// </summary>
    public class HoldDetailQueryRequestVO : CommodityHoldRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new HoldDetailResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.holddetail_query.ToString();
        }
    }
}
