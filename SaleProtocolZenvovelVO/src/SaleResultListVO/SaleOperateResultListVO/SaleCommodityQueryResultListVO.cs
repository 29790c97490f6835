using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 发行商品查询记录列表
    /// </summary>
    public class SaleCommodityQueryResultListVO : RecordListVO<SaleCommodityQueryResultCollectionVO>
    {
    }
}
