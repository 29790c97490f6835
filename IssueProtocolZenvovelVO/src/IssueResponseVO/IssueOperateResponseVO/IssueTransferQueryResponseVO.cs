/*
 * Response for transfer_query with a RESULT of IssueTransferQueryResultVO and a RESULTLIST of
 * IssueTransferQueryResultListVO. Its records are IssueTransferQueryResultCollectionVO, and
 * ToString prints one per line after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueTransferQueryResponseVO : ResultListResponseVO<IssueTransferQueryResultVO, IssueTransferQueryResultListVO, IssueTransferQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.transfer_query.ToString();
        }
    }
}
