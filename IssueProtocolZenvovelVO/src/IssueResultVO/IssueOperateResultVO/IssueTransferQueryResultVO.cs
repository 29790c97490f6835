namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTransferQueryResponseVO的RESULT段
    /// </summary>
    public class IssueTransferQueryResultVO : RetResultVO
    {
    }
}
