using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// WarehouseQueryResponseVO的RESULTLIST段
    /// </summary>
    public class WarehouseQueryResultListVO : RecordListVO<WarehouseQueryResultCollectionVO>
    {
    }
}
