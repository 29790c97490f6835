using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueEnableDeliveryQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueEnableDeliveryQueryResultListVO : RecordListVO<IssueEnableDeliveryQueryResultCollectionVO>
    {
    }
}
