/*
 * Requests the hold summary query on top of CommodityHoldRequestVO and adds only the reply type,
 * HoldSumQueryResponseVO. The protocol name it sets is hold_query, not a sum-specific name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:持仓汇总查询请求
    /// </summary>
    public class HoldSumQueryRequestVO : CommodityHoldRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new HoldSumQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.hold_query.ToString();
        }
    }
}
