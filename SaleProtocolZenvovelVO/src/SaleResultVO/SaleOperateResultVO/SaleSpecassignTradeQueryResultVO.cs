namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 定向配售成交查询结果
    /// </summary>
    public class SaleSpecassignTradeQueryResultVO : RetResultVO
    {
    }
}
