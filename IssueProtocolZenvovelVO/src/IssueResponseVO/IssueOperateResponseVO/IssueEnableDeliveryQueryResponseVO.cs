/*
 * List reply for enable_delivery_query, typed on its result, list and collection classes. Beyond
 * those type arguments, its only code assigns the protocol name from the enum member's text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueEnableDeliveryQueryResponseVO : ResultListResponseVO<IssueEnableDeliveryQueryResultVO, IssueEnableDeliveryQueryResultListVO, IssueEnableDeliveryQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.enable_delivery_query.ToString();
        }
    }
}
