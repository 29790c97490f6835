namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// ReissueTradeQueryResponseVO的RESULT段
    /// </summary>
    public class ReissueTradeQueryResultVO : RetResultVO
    {
    }
}
