namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueRatioAssignMaxQtyQueryResponseVO的RESULT段
    /// </summary>
    public class IssueRatioAssignMaxQtyQueryResultVO : MaxQtyResultVO
    {
    }
}
