using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 商品历史价格查询记录列表
    /// </summary>
    public class SaleCommodityHispriceQueryResultListVO : RecordListVO<SaleCommodityHispriceQueryResultCollectionVO>
    {
    }
}
