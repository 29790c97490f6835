namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 发行中签查询记录
    /// </summary>
    public class SalePurchasetradeQueryResultCollectionVO : PurchaseTradeCollectionVO
    {
    }
}
