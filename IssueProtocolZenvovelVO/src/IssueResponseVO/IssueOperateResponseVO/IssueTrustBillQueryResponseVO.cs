/*
 * Response for trust_bill_query with a RESULT of IssueTrustBillQueryResultVO and a RESULTLIST of
 * IssueTrustBillQueryResultListVO. Its records are IssueTrustBillQueryResultCollectionVO, and
 * ToString prints one per line after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueTrustBillQueryResponseVO : ResultListResponseVO<IssueTrustBillQueryResultVO, IssueTrustBillQueryResultListVO, IssueTrustBillQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trust_bill_query.ToString();
        }
    }
}
