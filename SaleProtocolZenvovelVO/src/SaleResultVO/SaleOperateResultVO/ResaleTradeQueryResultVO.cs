namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 二次发售成交查询结果
    /// </summary>
    public class ResaleTradeQueryResultVO : RetResultVO
    {
    }
}
