using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 委托查询记录列表
    /// </summary>
    public class OrderQueryResultListVO : RecordListVO<OrderResultCollectionVO>
    {
    }
}
