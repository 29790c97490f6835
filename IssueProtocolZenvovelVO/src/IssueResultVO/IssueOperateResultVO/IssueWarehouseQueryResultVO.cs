namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueWarehouseQueryResponseVO的RESULT段
    /// </summary>
    public class IssueWarehouseQueryResultVO : RetResultVO
    {
    }
}
