namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 二次发售申购查询结果
    /// </summary>
    public class ResaleApplyQueryResultVO : RetResultVO
    {
    }
}
