using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueWarehouseQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueWarehouseQueryResultListVO : RecordListVO<IssueWarehouseQueryResultCollectionVO>
    {
    }
}
