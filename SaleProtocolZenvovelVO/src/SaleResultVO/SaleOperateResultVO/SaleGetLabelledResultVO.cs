namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 取可选号码结果
    /// </summary>
    public class SaleGetLabelledResultVO : RetResultVO
    {
    }
}
