namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 二次发售成交查询记录
    /// </summary>
    public class ResaleTradeQueryResultCollectionVO : PurchaseTradeCollectionVO
    {
    }
}
