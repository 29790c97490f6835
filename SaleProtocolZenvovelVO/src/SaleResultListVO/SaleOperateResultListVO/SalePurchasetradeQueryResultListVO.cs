using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 发行中签查询记录列表
    /// </summary>
    public class SalePurchasetradeQueryResultListVO : RecordListVO<SalePurchasetradeQueryResultCollectionVO>
    {
    }
}
