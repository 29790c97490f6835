using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 可交收持仓查询记录列表
    /// </summary>
    public class SaleEnableDeliveryQueryResultListVO : RecordListVO<SaleEnableDeliveryQueryResultCollectionVO>
    {
    }
}
