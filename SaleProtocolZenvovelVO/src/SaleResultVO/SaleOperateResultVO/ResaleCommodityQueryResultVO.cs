namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 二次发售商品查询结果
    /// </summary>
    public class ResaleCommodityQueryResultVO : RetResultVO
    {
    }
}
