namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueEnableTransferQueryResponseVO的RESULT段
    /// </summary>
    public class IssueEnableTransferQueryResultVO : RetResultVO
    {
    }
}
