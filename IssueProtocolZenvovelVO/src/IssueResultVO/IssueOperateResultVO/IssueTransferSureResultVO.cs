namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTransferSureResponseVO的RESULT段
    /// </summary>
    public class IssueTransferSureResultVO : RetResultVO
    {
    }
}
