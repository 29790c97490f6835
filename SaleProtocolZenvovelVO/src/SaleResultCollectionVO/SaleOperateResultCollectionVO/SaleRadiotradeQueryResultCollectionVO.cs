namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 比例配售成交查询记录
    /// </summary>
    public class SaleRadiotradeQueryResultCollectionVO : AssignTradeCollectionVO
    {
    }
}
