namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 二次发售申购结果
    /// </summary>
    public class ResaleApplyResultVO : RetResultVO
    {
    }
}
