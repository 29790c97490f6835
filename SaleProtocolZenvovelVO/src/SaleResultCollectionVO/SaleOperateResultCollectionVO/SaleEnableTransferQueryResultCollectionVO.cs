namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 可过户持仓查询记录
    /// </summary>
    public class SaleEnableTransferQueryResultCollectionVO : EnableQtyCollectionVO
    {
    }
}
