using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 交收申请查询记录列表
    /// </summary>
    public class SaleDeliveryQueryResultListVO : RecordListVO<SaleDeliveryQueryResultCollectionVO>
    {
    }
}
