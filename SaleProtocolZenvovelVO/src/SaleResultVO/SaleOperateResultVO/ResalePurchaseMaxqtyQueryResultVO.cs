namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 二次发售最大申购量查询结果
    /// </summary>
    public class ResalePurchaseMaxqtyQueryResultVO : MaxQtyResultVO
    {
    }
}
