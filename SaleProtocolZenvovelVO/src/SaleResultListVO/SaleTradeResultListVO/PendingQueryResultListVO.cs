using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 挂单明细查询记录列表
    /// </summary>
    public class PendingQueryResultListVO : RecordListVO<PendingOrderResultCollectionVO>
    {
    }
}
