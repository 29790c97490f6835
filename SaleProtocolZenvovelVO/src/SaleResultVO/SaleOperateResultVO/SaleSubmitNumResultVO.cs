namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 提交选号结果
    /// </summary>
    public class SaleSubmitNumResultVO : RetResultVO
    {
    }
}
