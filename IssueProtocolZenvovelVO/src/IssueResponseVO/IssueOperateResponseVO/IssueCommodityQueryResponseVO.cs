/*
 * Declares the reply to the issue commodity query as a list response over its result, list and
 * collection types. Its only code sets the protocol name to the text issue_commodity_query.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueCommodityQueryResponseVO : ResultListResponseVO<IssueCommodityQueryResultVO, IssueCommodityQueryResultListVO, IssueCommodityQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_commodity_query.ToString();
        }
    }
}
