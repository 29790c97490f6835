namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// HoldDetailResponseVO的RESULT段
    /// </summary>
    public class HoldDetailResultVO : UpdateTimeResultVO
    {
    }
}
