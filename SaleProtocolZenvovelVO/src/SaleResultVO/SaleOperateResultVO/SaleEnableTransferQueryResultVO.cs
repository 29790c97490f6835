namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 可过户持仓查询结果
    /// </summary>
    public class SaleEnableTransferQueryResultVO : RetResultVO
    {
    }
}
