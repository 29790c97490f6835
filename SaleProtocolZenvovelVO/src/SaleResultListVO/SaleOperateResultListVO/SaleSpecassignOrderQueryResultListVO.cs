using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 定向配售委托查询记录列表
    /// </summary>
    public class SaleSpecassignOrderQueryResultListVO : RecordListVO<SaleSpecassignOrderQueryResultCollectionVO>
    {
    }
}
