namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// WarehouseQueryResponseVO的RESULT段
    /// </summary>
    public class WarehouseQueryResultVO : RetResultVO
    {
    }
}
