namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 定向配售成交查询记录
    /// </summary>
    public class SaleSpecassignTradeQueryResultCollectionVO : AssignTradeCollectionVO
    {
    }
}
