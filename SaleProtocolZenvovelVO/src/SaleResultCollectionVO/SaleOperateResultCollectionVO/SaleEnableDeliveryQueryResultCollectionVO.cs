namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 可交收持仓查询记录
    /// </summary>
    public class SaleEnableDeliveryQueryResultCollectionVO : EnableQtyCollectionVO
    {
    }
}
