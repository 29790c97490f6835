using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 商品行情查询记录列表
    /// </summary>
    public class CommDataQueryResultListVO : RecordListVO<CommDataResultCollectionVO>
    {
    }
}
