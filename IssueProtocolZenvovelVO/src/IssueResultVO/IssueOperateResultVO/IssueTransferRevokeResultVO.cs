namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTransferRevokeResponseVO的RESULT段
    /// </summary>
    public class IssueTransferRevokeResultVO : RetResultVO
    {
    }
}
