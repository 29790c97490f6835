using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueRadiotradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueRadiotradeQueryResultListVO : RecordListVO<IssueRadiotradeQueryResultCollectionVO>
    {
    }
}
