using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// ReissueCommodityQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ReissueCommodityQueryResultListVO : RecordListVO<ReissueCommodityQueryResultCollectionVO>
    {
    }
}
