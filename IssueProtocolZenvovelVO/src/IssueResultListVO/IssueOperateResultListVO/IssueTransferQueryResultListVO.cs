using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTransferQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTransferQueryResultListVO : RecordListVO<IssueTransferQueryResultCollectionVO>
    {
    }
}
