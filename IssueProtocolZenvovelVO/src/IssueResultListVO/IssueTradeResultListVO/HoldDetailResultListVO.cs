using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// HoldDetailResponseVO的RESULTLIST段
    /// </summary>
    public class HoldDetailResultListVO : RecordListVO<HoldDetailResultCollectionVO>
    {
    }
}
