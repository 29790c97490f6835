/*
 * List reply for delivery_query, typed on its result, list and collection classes. Beyond those
 * type arguments, its only code assigns the protocol name from EProtocolName.delivery_query.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueDeliveryQueryResponseVO : ResultListResponseVO<IssueDeliveryQueryResultVO, IssueDeliveryQueryResultListVO, IssueDeliveryQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_query.ToString();
        }
    }
}
