namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// CommodityQueryResponseVO的RESULT段
    /// </summary>
    public class CommodityQueryResultVO : RetResultVO
    {
    }
}
