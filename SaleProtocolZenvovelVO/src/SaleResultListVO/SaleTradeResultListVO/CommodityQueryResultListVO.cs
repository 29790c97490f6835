using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 商品信息查询记录列表
    /// </summary>
    public class CommodityQueryResultListVO : RecordListVO<CommodityResultCollectionVO>
    {
    }
}
