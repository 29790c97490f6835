namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 最大申购量查询结果
    /// </summary>
    public class SalePurchaseMaxqtyQueryResultVO : MaxQtyResultVO
    {
    }
}
