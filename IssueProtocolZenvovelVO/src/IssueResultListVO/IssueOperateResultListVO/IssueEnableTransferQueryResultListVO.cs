using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueEnableTransferQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueEnableTransferQueryResultListVO : RecordListVO<IssueEnableTransferQueryResultCollectionVO>
    {
    }
}
