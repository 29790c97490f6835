using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 发行申购查询记录列表
    /// </summary>
    public class SalePurchaseorderQueryResultListVO : RecordListVO<SalePurchaseorderQueryResultCollectionVO>
    {
    }
}
