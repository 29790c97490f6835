using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 卖方商品查询记录列表
    /// </summary>
    public class SellCommodityQueryResultListVO : RecordListVO<SellCommodityResultCollectionVO>
    {
    }
}
