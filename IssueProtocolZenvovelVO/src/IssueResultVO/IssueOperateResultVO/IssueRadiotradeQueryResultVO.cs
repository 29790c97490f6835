namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueRadiotradeQueryResponseVO的RESULT段
    /// </summary>
    public class IssueRadiotradeQueryResultVO : RetResultVO
    {
    }
}
