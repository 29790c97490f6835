namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// ReissueCommodityQueryResponseVO的RESULT段
    /// </summary>
    public class ReissueCommodityQueryResultVO : RetResultVO
    {
    }
}
