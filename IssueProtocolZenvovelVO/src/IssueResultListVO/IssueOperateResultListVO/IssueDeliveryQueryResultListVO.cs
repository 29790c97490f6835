using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueDeliveryQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueDeliveryQueryResultListVO : RecordListVO<IssueDeliveryQueryResultCollectionVO>
    {
    }
}
