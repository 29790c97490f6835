using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueCommodityQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueCommodityQueryResultListVO : RecordListVO<IssueCommodityQueryResultCollectionVO>
    {
    }
}
