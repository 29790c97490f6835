namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueCommodityQueryResponseVO的RESULT段
    /// </summary>
    public class IssueCommodityQueryResultVO : RetResultVO
    {
    }
}
